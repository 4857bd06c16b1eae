/*
 * Declares managed views of a COM server's automation interfaces so .NET code can call into it.
 * Each interface is bound to the server by its GUID, and calls go through IDispatch. Every method
 * returns void, and results come back only through out and ref parameters. Strings cross as BSTRs
 * and flags and selectors as int or uint. Some calls hand back interface pointers, ids or records
 * that other methods in the same set take as input.
 */
namespace ClmgrLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the identity used when a COM object is cast to this interface, so changing it
    /// makes the cast fail even if every method still matches. Because the interface is
    /// dispatch-only, calls are routed through IDispatch, so member names and parameter shapes must
    /// stay as the server exposes them.
    /// </summary>
    [ComImport, Guid("F8E55549-4C00-11D3-80BC-00105A653379"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClientLineMgrEx12
    {
        /// <summary>
        /// InternalCall means the runtime's COM call path supplies the body, so there is no managed
        /// implementation to change here. The flag comes back as an int, not a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FulltextSearchAddInSupported(out int bSupported);
        /// <summary>
        /// The result collection arrives as a plain IDispatch object with no typed interface
        /// declared for it, so the caller has to use it late-bound. The search-in-numbers switch is
        /// passed as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FulltextSearchInContacts([In, MarshalAs(UnmanagedType.BStr)] string bstrSearchText, [In] int bEnableSearchInNumbers, [Out, MarshalAs(UnmanagedType.IDispatch)] out object ppSearchResultCollection);
    }

    [Guid("F8E5554F-4C00-11D3-80BC-00105A653379"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface IClientLineMgrEx13
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NeedsCoreAudioApiConfig(out int bNeedsConfig);
    }

    [Guid("F8E55373-4C00-11D3-80BC-00105A653379"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface IClientLineMgrEx2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResolveNumber([In, MarshalAs(UnmanagedType.BStr)] string Number, [Out, MarshalAs(UnmanagedType.BStr)] out string pName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConvertNumber([In] uint Style, [In, MarshalAs(UnmanagedType.BStr)] string NumberFrom, [Out, MarshalAs(UnmanagedType.BStr)] out string pNumberTo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReloadPersonalPhonebook();
    }

    [ComImport, Guid("F8E553A8-4C00-11D3-80BC-00105A653379"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClientLineMgrEx3
    {
        /// <summary>
        /// Takes a primary and a backup server name and returns a typed IClPBX pointer.
        /// GetServerFromAutoDetection yields a server and backup pair of the same shape, so its
        /// strings can be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InitEx([In, MarshalAs(UnmanagedType.BStr)] string ServerName, [In, MarshalAs(UnmanagedType.BStr)] string BackupServerName, [Out, MarshalAs(UnmanagedType.Interface)] out IClPBX ppIClPbx);
        /// <summary>
        /// Returns two BSTR names and two int flags in a single round trip, each through its own
        /// out slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetServerFromAutoDetection([Out, MarshalAs(UnmanagedType.BStr)] out string psServer, [MarshalAs(UnmanagedType.BStr), Out] out string psBackupServer, out int pbAutoDetectionEnabled, out int pbServerAvailable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetLogonInfo([Out, MarshalAs(UnmanagedType.BStr)] out string psServer, [Out, MarshalAs(UnmanagedType.BStr)] out string psUser);
    }

    [ComImport, Guid("F8E553DC-4C00-11D3-80BC-00105A653379"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClientLineMgrEx4
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateConference([In] int iConferenceLine);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void JoinAllToConference([In] int bCreateConference);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConferenceRunning(out int pbConferenceRunning);
        /// <summary>
        /// Returns both a typed line pointer and its int line number from the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConferenceLine([Out, MarshalAs(UnmanagedType.Interface)] out IClientLine2 ppIClientLine, out int piLineNumber);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void JoinLineToConference([In] int iLine);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, Guid("F8E553EE-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineMgrEx5
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SkinSetActionAreaState([In] uint dwCommandId, [In] uint dwButtonId, [In] uint dwActionAreaState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SkinSetInfoDetail([In] uint dwDetailIndex, [In, MarshalAs(UnmanagedType.BStr)] string InfoDetail);
    }

    [ComImport, Guid("F8E55407-4C00-11D3-80BC-00105A653379"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClientLineMgrEx6
    {
        /// <summary>
        /// pMaxCallbackListItems is marshaled in both directions, so the value the caller sets on
        /// entry can be replaced on return. The list comes back through a single
        /// CLMgrCallbackListItem out slot, and the count is reported separately in pNumReturned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCallbackList([In, Out] ref uint pMaxCallbackListItems, [ComAliasName("ClmgrLib.CLMgrCallbackListItem"), Out] out CLMgrCallbackListItem pCallbackList, out uint pNumReturned);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteCallbackListItem([In] uint CallbackRequestId, [In] uint CallbackOnBusyId);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteCallbackList();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCallbackOnBusyNotifyDetails([ComAliasName("ClmgrLib.CLMgrCallbackOnBusyNotifyDetails"), Out] out CLMgrCallbackOnBusyNotifyDetails pDetails);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PickupCallbackOnBusyNotification([In] int LineNumber);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RejectCallbackOnBusyNotification();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SimpleDial([In, MarshalAs(UnmanagedType.BStr)] string dialstring, [In] int LineNumber);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RequestCallbackOnBusy([In, MarshalAs(UnmanagedType.BStr)] string PeerNumber, [In, MarshalAs(UnmanagedType.BStr)] string PeerName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void VoicemailRemoteInquiry();
        /// <summary>
        /// The peer address is a raw uint. GetCtiPairing returns own and peer addresses in the same
        /// uint form, so values round-trip without any conversion in this layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartCtiPairing([In] uint dwPeerIP);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelCtiPairing();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AcceptCtiPairing();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RejectCtiPairing();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReleaseCtiPairing();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCtiPairingState(out uint pulState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCtiPairing(out uint pdwOwnIP, out uint pdwPeerIP, [MarshalAs(UnmanagedType.BStr), Out] out string pPeerName);
        /// <summary>
        /// Mixes inputs and outputs. The user name and an int master flag go in, and a typed
        /// IClUser, a user id, one BSTR user name and a count come out. pMaxUsers is marshaled both
        /// ways, like the callback list capacity.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterUserEx([In, MarshalAs(UnmanagedType.BStr)] string PbxUserName, [In] int bCtiMaster, [Out, MarshalAs(UnmanagedType.Interface)] out IClUser ppIClUser, out uint pulUserId, [In, Out] ref uint pMaxUsers, [MarshalAs(UnmanagedType.BStr), Out] out string pszPBXUser, out uint pNumReturned);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnInit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WantSkinActionAreaStates(out int pbWantsActionAreaStates);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WantSkinInfoDetails(out int pbWantsInfoDetails);
        /// <summary>
        /// The reader id returned here is the key that ReadChatMessage and
        /// UnRegisterChatMessageReader take. Register before reading, and unregister with the same
        /// id afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterChatMessageReader(out uint dwReaderID);
        /// <summary>
        /// The message record is passed by value as an input, and AcknowledgeChatMessage takes its
        /// acknowledgement record the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendChatMessage([ComAliasName("ClmgrLib.CLMgrChatMsg"), In] CLMgrChatMsg ChatMessage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReadChatMessage([In] uint dwReaderID, [Out, ComAliasName("ClmgrLib.CLMgrChatMsg")] out CLMgrChatMsg pChatMessage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AcknowledgeChatMessage([In, ComAliasName("ClmgrLib.CLMgrChatMsgAck")] CLMgrChatMsgAck ChatMessageAcknowledge);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnRegisterChatMessageReader([In] uint dwReaderID);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("F8E55474-4C00-11D3-80BC-00105A653379"), ComImport]
    public interface IClientLineMgrEx7
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGroupNotificationDetailsEx([ComAliasName("ClmgrLib.CLMgrGroupNotificationDetailsEx"), Out] out CLMgrGroupNotificationDetailsEx pDetails);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PickupGroupNotificationCallEx([In] int LineNumber, [In] uint CallRefNum);
        /// <summary>
        /// Fills the same CLMgrGroupNotificationDetailsEx record type as
        /// GetGroupNotificationDetailsEx, but selects the call by an int name key rather than
        /// taking the current notification.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNotificationCallOnNamekey([In] int iNameKey, [ComAliasName("ClmgrLib.CLMgrGroupNotificationDetailsEx"), Out] out CLMgrGroupNotificationDetailsEx pDetails);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PickupNotificationCallFromNamekey([In] int iNameKey, [In] int LineNumber);
    }

    [Guid("F8E554AC-4C00-11D3-80BC-00105A653379"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface IClientLineMgrEx9
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void JournalAddInSupported(out int bSupported);
        /// <summary>
        /// StartDate is a DateTime, which the interop layer converts to an OLE Automation date by
        /// default. lDuration is a plain int, sCharging is a BSTR and bPopUp is an int flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateJournalEntry([In, MarshalAs(UnmanagedType.BStr)] string Subject, [In, MarshalAs(UnmanagedType.BStr)] string Body, [In] int lDuration, [MarshalAs(UnmanagedType.BStr), In] string sCharging, [In] DateTime StartDate, [In] int bPopUp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContactAddInSupported(out int bSupported);
        /// <summary>
        /// Takes a number and a name as BSTRs plus two int switches, one for creating a missing
        /// entry and one for popping it up.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowContact([In, MarshalAs(UnmanagedType.BStr)] string Number, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int bCreateIfNotExists, [In] int bPopUp);
    }
}
