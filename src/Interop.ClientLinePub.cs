/*
 * Declares the COM interfaces for a telephony line: ClientLine lets new create the line object,
 * IClientLinePub through IClientLinePub4 carry its operations and its state and detail queries,
 * and IClPBX and IClUser declare no members, so they serve only as handles. Each Guid is the IID
 * that COM matches on. In these IUnknown-based interfaces the order of the methods fixes their
 * vtable slots, so inserting or reordering members misroutes calls. The methods return void, so a
 * failing HRESULT arrives as an exception.
 */
namespace ClmgrLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The CoClass attribute makes new ClientLine() create a ClientLineClass COM object and hand it
    /// back as this interface, which adds no members of its own.
    /// </summary>
    [ComImport()]
    [Guid("F8E5536C-4C00-11D3-80BC-00105A653379")]
    [CoClass(typeof(ClientLineClass))]
    public interface ClientLine : IClientLineDisp
    {
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0F46D109-3A6C-436D-AE46-440261C8B0B5")]
    public interface IClientLinePub
    {
        void PubHookOff();

        void PubHookOn();

        void PubPressHook();

        void PubDial([In, MarshalAs(UnmanagedType.BStr)] string dialstring);

        void PubHold();

        void PubActivate();

        void PubDirectCall();

        /// <summary>
        /// Takes another line's interface pointer, so the conference or transfer target has to be a
        /// line object that implements IClientLinePub.
        /// </summary>
        void PubJoinConference([In, MarshalAs(UnmanagedType.Interface)] IClientLinePub pIConferenceLine);

        void PubTransferCall([In, MarshalAs(UnmanagedType.Interface)] IClientLinePub pITargetLine);

        void PubForwardCall([In, MarshalAs(UnmanagedType.BStr)] string dialstring);

        void PubGetState(out int piState);

        void PubGetDetails([ComAliasName("ClmgrLib.PubCLMgrLineDetails")] out PubCLMgrLineDetails pDetails);

        void PubGetLastCallDetails([ComAliasName("ClmgrLib.PubCLMgrCallDetails")] out PubCLMgrCallDetails pDetails);

        /// <summary>
        /// The marshaller converts the returned BSTR into a string and frees the native copy, so
        /// the caller has nothing to release.
        /// </summary>
        void PubGetIncomingExtension([MarshalAs(UnmanagedType.BStr)] out string pExtension);

        void PubGetOutgoingExtension([MarshalAs(UnmanagedType.BStr)] out string pExtension);
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E6F00E4A-37CE-40AD-99EB-4FAB30DA7F15")]
    public interface IClientLinePub2
    {
        void PubEnable([In] int bEnable);

        /// <summary>
        /// Unlike the out queries above, [In, Out] ref copies the caller's struct to the native
        /// method and back again, so the callee sees its initial contents.
        /// </summary>
        void PubGetDetailsEx([In, Out, ComAliasName("ClmgrLib.PubCLMgrLineDetailsEx")] ref PubCLMgrLineDetailsEx pDetails);

        void PubGetLastCallDetailsEx([In, Out, ComAliasName("ClmgrLib.PubCLMgrCallDetailsEx")] ref PubCLMgrCallDetailsEx pDetails);
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1B6483EC-B4B2-403A-ACAD-4F127F278E3D")]
    public interface IClientLinePub3
    {
        void PubRequestCallbackAuto();

        void PubGetDetailsEx2([In, Out, ComAliasName("ClmgrLib.PubCLMgrLineDetailsEx2")] ref PubCLMgrLineDetailsEx2 pDetails);
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("92C11314-CC5D-470F-ABD0-84883AEC0133")]
    public interface IClientLinePub4
    {
        void PubStartRecording();

        void PubStopRecording();

        void PubSetMediastreamingLink([In, MarshalAs(UnmanagedType.BStr)] string MsLinkId);

        void PubHookOffEx([In, MarshalAs(UnmanagedType.BStr)] string CallerId, [In] int SuppressRedialListEntry, [In, MarshalAs(UnmanagedType.BStr)] string CallerIdOverride);

        void PubPlaySoundFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int bPlayLoop, [In] int iLoopInterval);

        void PubStopPlaySoundFile();

        void PubRecordSoundFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int bAppend);

        void PubStopRecordSoundFile();
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("70F48226-B3C9-459E-B33E-2CABA8CD77B2")]
    public interface IClPBX
    {
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E08EDC07-55D8-4EBD-B86C-0C5D420129B9")]
    public interface IClUser
    {
    }
}
