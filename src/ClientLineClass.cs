/*
 * Declares a managed proxy for a COM class so that .NET code can create the underlying COM object
 * and call its members. Constructing the class makes the runtime create the COM object named by
 * the class GUID. The extern methods have no managed body: the runtime forwards each call to the
 * COM object and marshals the parameters as their attributes specify. The members fall into three
 * sets by naming: Disp-prefixed ones with explicit dispatch IDs, plain-named ones taking typed
 * interface pointers and detail structs, and Pub-prefixed ones that largely mirror the plain set.
 * Every method returns void, so a failing HRESULT from the COM object reaches the caller as an
 * exception, not as a return value.
 */
namespace ClmgrLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The GUID is the class identifier the runtime uses to create the COM object when the class is
    /// constructed. FCanCreate marks it as creatable. ClassInterfaceType.None stops a class
    /// interface from being generated, so callers work through the listed interfaces. ComImport
    /// means the members are implemented by the COM object, not by managed code.
    /// </summary>
    [Guid("F8E552F9-4C00-11D3-80BC-00105A653379")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ClientLineClass : IClientLineDisp, ClientLine, IClientLine2, IClientLineEx, IClientLineEx2, IClientLineEx3, IClientLineEx4, IClientLinePub, IClientLinePub2, IClientLinePub3, IClientLinePub4 {
        
        /// <summary>
        /// The dispatch ID is the number IDispatch callers use to select this member, not its name
        /// or position. Changing it breaks late-bound calls even though early-bound managed code
        /// still compiles.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispHookOff();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispHookOn();
        
        /// <summary>
        /// The BStr marshaling turns the managed string into a length-prefixed COM string for the
        /// call. A null string is passed as a null BSTR, not as an empty one.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispPressHook();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispDial([In()] [MarshalAs(UnmanagedType.BStr)] string dialstring);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispHold();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispActivate();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispDirectCall();
        
        /// <summary>
        /// The argument is marshaled as an IDispatch pointer, so any object the runtime can present
        /// through IDispatch is accepted at compile time. JoinConference, by contrast, requires a
        /// typed IClientLine2.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispJoinConference([In()] [MarshalAs(UnmanagedType.IDispatch)] object pIConferenceLine);
        
        /// <summary>
        /// As with DispJoinConference, the target is typed only as object and marshaled as
        /// IDispatch. A wrong kind of object is not caught until the COM side handles the call.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispTransferCall([In()] [MarshalAs(UnmanagedType.IDispatch)] object pITargetLine);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispForwardCall([In()] [MarshalAs(UnmanagedType.BStr)] string dialstring);
     
        /// <summary>
        /// Dispatch IDs need not be contiguous, as here where 10 is followed by 42. Only a match
        /// with the number the COM object's dispatch table expects matters. bEnable is a 32-bit
        /// int, not a managed bool, so the caller chooses the exact value sent.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispEnable([In()] int bEnable);
        
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispRequestCallbackAuto();
        
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispStartRecording();
        
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispStopRecording();
        
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispSetMediastreamingLink([In()] [MarshalAs(UnmanagedType.BStr)] string MsLinkId);
        
        /// <summary>
        /// The two strings travel as separate BSTRs and SuppressRedialListEntry as a plain int. The
        /// dispatch ID 50 keeps this overload apart from DispHookOff, which has ID 1.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispHookOffEx([In()] [MarshalAs(UnmanagedType.BStr)] string CallerId, [In()] int SuppressRedialListEntry, [In()] [MarshalAs(UnmanagedType.BStr)] string CallerIdOverride);
        
        /// <summary>
        /// bPlayLoop and iLoopInterval pass through unchanged as 32-bit integers. No range or sign
        /// check happens on the managed side.
        /// </summary>
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispPlaySoundFile([In()] [MarshalAs(UnmanagedType.BStr)] string sFileName, [In()] int bPlayLoop, [In()] int iLoopInterval);
        
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispStopPlaySoundFile();
        
        /// <summary>
        /// bAppend is an int like the other flags here. Whatever value the caller gives reaches the
        /// COM object as is.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispRecordSoundFile([In()] [MarshalAs(UnmanagedType.BStr)] string sFileName, [In()] int bAppend);
        
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispStopRecordSoundFile();
        
        /// <summary>
        /// bInband is an int flag.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispSendDtmf([In()] [MarshalAs(UnmanagedType.BStr)] string dialstring, [In()] int bInband);
        
        /// <summary>
        /// iDtmfMode is forwarded without validation. The set of accepted values is defined by the
        /// COM object, not by this declaration.
        /// </summary>
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispSetDtmfDetectionMode([In()] int iDtmfMode);
        
        /// <summary>
        /// Takes the same three arguments as DispHookOffEx plus CallerNameOverride. It has its own
        /// dispatch ID (61), so both versions stay callable side by side.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispHookOffEx2([In()] [MarshalAs(UnmanagedType.BStr)] string CallerId, [In()] int SuppressRedialListEntry, [In()] [MarshalAs(UnmanagedType.BStr)] string CallerIdOverride, [In()] [MarshalAs(UnmanagedType.BStr)] string CallerNameOverride);
        
        /// <summary>
        /// iReason is a plain int forwarded unchanged. Unlike DispHookOn, this member takes an
        /// argument and has its own dispatch ID (62).
        /// </summary>
        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DispHookOnEx([In()] int iReason);
        
        /// <summary>
        /// From here on the members carry no DispId. The runtime binds each one to the member with
        /// the same signature in the implemented interface that declares it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HookOff();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HookOn();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PressHook();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Dial([In()] [MarshalAs(UnmanagedType.BStr)] string dialstring);
        
        /// <summary>
        /// Unlike the parameterless DispHold, this version passes a HoldMusic int. Calls through
        /// different interfaces can therefore differ in what they send.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Hold([In()] int HoldMusic);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Activate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DirectCall();
        
        /// <summary>
        /// The parameter is marshaled as an IClientLine2 interface pointer. The argument must
        /// implement that interface, which this class itself does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void JoinConference([In()] [MarshalAs(UnmanagedType.Interface)] IClientLine2 pIConferenceLine);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TransferCall([In()] [MarshalAs(UnmanagedType.Interface)] IClientLine2 pITargetLine);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ForwardCall([In()] [MarshalAs(UnmanagedType.BStr)] string dialstring);
        
        /// <summary>
        /// The state comes back through an out parameter typed as the CLMgrLineStates enum. The
        /// caller's variable needs no initial value and is overwritten. ComAliasName only records
        /// the type-library name and does not change marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetState([ComAliasName("ClmgrLib.CLMgrLineStates")] out CLMgrLineStates piState);
        
        /// <summary>
        /// Out means the struct is filled by the COM object and nothing is read from the caller's
        /// copy. That is the difference from the ref versions further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDetails([ComAliasName("ClmgrLib.CLMgrLineDetails")] out CLMgrLineDetails pDetails);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetLastCallDetails([ComAliasName("ClmgrLib.CLMgrCallDetails")] out CLMgrCallDetails pDetails);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HookOffSilent();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RequestCallback();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RequestCallbackOnBusy();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartRecording();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StopRecording();
      
        /// <summary>
        /// GetDetails, GetDetailsEx and GetDetailsEx2 each fill a different struct type. The caller
        /// must pick the struct that matches the method called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDetailsEx([ComAliasName("ClmgrLib.CLMgrLineDetailsEx")] out CLMgrLineDetailsEx pDetails);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDetailsEx2([ComAliasName("ClmgrLib.CLMgrLineDetailsEx2")] out CLMgrLineDetailsEx2 pDetails);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetLastCallDetailsEx([ComAliasName("ClmgrLib.CLMgrCallDetailsEx")] out CLMgrCallDetailsEx pDetails);
        
        /// <summary>
        /// Same int flag convention as DispEnable, but reached through an interface binding rather
        /// than by dispatch ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Enable([In()] int bEnable);
        
        /// <summary>
        /// [In][Out] ref marshals the caller's struct into the call and copies the result back
        /// afterward. The caller must pass an initialized value, and whatever fields it sets are
        /// visible to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDetailsEx3([In()] [Out()] [ComAliasName("ClmgrLib.CLMgrLineDetailsEx3")] ref CLMgrLineDetailsEx3 pDetails);
        
        /// <summary>
        /// Same in-and-out struct convention as GetDetailsEx3, where GetLastCallDetails and
        /// GetLastCallDetailsEx use out instead. Switching between the two forms changes whether
        /// the caller's data is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetLastCallDetailsEx3([In()] [Out()] [ComAliasName("ClmgrLib.CLMgrCallDetailsEx3")] ref CLMgrCallDetailsEx3 pDetails);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RequestCallbackAuto();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDetailsEx4([In()] [Out()] [ComAliasName("ClmgrLib.CLMgrLineDetailsEx4")] ref CLMgrLineDetailsEx4 pDetails);
        
        /// <summary>
        /// The Pub-prefixed members follow the same extern forwarding as the rest but bind through
        /// the Pub interfaces. Their signatures do not always match the plain versions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubHookOff();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubHookOn();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubPressHook();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubDial([In()] [MarshalAs(UnmanagedType.BStr)] string dialstring);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubHold();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubActivate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubDirectCall();
        
        /// <summary>
        /// Takes an IClientLinePub pointer rather than IClientLine2. An object implementing only
        /// IClientLine2 cannot be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubJoinConference([In()] [MarshalAs(UnmanagedType.Interface)] IClientLinePub pIConferenceLine);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubTransferCall([In()] [MarshalAs(UnmanagedType.Interface)] IClientLinePub pITargetLine);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubForwardCall([In()] [MarshalAs(UnmanagedType.BStr)] string dialstring);
        
        /// <summary>
        /// The state arrives as a raw int, not as CLMgrLineStates. Any enum interpretation has to
        /// be done by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubGetState(out int piState);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubGetDetails([ComAliasName("ClmgrLib.PubCLMgrLineDetails")] out PubCLMgrLineDetails pDetails);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubGetLastCallDetails([ComAliasName("ClmgrLib.PubCLMgrCallDetails")] out PubCLMgrCallDetails pDetails);
        
        /// <summary>
        /// The extension comes back as an out BSTR. The runtime converts it to a managed string and
        /// frees the native copy, so the caller owns only the managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubGetIncomingExtension([MarshalAs(UnmanagedType.BStr)] out string pExtension);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubGetOutgoingExtension([MarshalAs(UnmanagedType.BStr)] out string pExtension);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubEnable([In()] int bEnable);
        
        /// <summary>
        /// Uses in-and-out ref marshaling, where PubGetDetails uses out. The struct must be
        /// initialized before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubGetDetailsEx([In()] [Out()] [ComAliasName("ClmgrLib.PubCLMgrLineDetailsEx")] ref PubCLMgrLineDetailsEx pDetails);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubGetLastCallDetailsEx([In()] [Out()] [ComAliasName("ClmgrLib.PubCLMgrCallDetailsEx")] ref PubCLMgrCallDetailsEx pDetails);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubRequestCallbackAuto();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubGetDetailsEx2([In()] [Out()] [ComAliasName("ClmgrLib.PubCLMgrLineDetailsEx2")] ref PubCLMgrLineDetailsEx2 pDetails);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubStartRecording();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubStopRecording();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubSetMediastreamingLink([In()] [MarshalAs(UnmanagedType.BStr)] string MsLinkId);
        
        /// <summary>
        /// Same argument list as DispHookOffEx, but bound through an interface with no dispatch ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubHookOffEx([In()] [MarshalAs(UnmanagedType.BStr)] string CallerId, [In()] int SuppressRedialListEntry, [In()] [MarshalAs(UnmanagedType.BStr)] string CallerIdOverride);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubPlaySoundFile([In()] [MarshalAs(UnmanagedType.BStr)] string sFileName, [In()] int bPlayLoop, [In()] int iLoopInterval);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubStopPlaySoundFile();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubRecordSoundFile([In()] [MarshalAs(UnmanagedType.BStr)] string sFileName, [In()] int bAppend);
        
        /// <summary>
        /// Takes no arguments, mirroring DispStopRecordSoundFile. It is the counterpart to
        /// PubRecordSoundFile in this set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PubStopRecordSoundFile();
    }
}
