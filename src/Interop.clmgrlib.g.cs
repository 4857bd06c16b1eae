namespace ClmgrLib
{
    using System.Runtime.InteropServices;

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F8E552F5-4C00-11D3-80BC-00105A653379")]
    public interface IClientLine2
    {
        void HookOff();

        void HookOn();

        void PressHook();

        void Dial([In, MarshalAs(UnmanagedType.BStr)] string dialstring);

        void Hold([In] int HoldMusic);

        void Activate();

        void DirectCall();

        void JoinConference([In, MarshalAs(UnmanagedType.Interface)] IClientLine2 pIConferenceLine);

        void TransferCall([In, MarshalAs(UnmanagedType.Interface)] IClientLine2 pITargetLine);

        void ForwardCall([In, MarshalAs(UnmanagedType.BStr)] string dialstring);

        void GetState([ComAliasName("ClmgrLib.CLMgrLineStates")] out CLMgrLineStates piState);

        void GetDetails([ComAliasName("ClmgrLib.CLMgrLineDetails")] out CLMgrLineDetails pDetails);

        void GetLastCallDetails([ComAliasName("ClmgrLib.CLMgrCallDetails")] out CLMgrCallDetails pDetails);
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F8E552F6-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineMgr2
    {
        void Init([In, MarshalAs(UnmanagedType.BStr)] string ServerName, [Out, MarshalAs(UnmanagedType.Interface)] out IClPBX ppIClPbx);

        void ReInit([Out, MarshalAs(UnmanagedType.Interface)] out IClPBX ppIClPbx, [Out, MarshalAs(UnmanagedType.Interface)] out IClUser ppIClUser);

        void GetLineManagerType([Out, ComAliasName("ClmgrLib.SClLineManagerType")] out SClLineManagerType pLineManagerType);

        void GetTapiLineCount(out int piTapiLineCount);

        void GetTapiLineInfo([In] int iTapiLine, [Out, MarshalAs(UnmanagedType.BStr)] out string psTapiLineName, out uint pTapiLineId);

        void RegisterServiceWatchdog([In] uint timeout);

        void GetTapiMSNCount(out int piTapiMsnCount);

        void GetTapiMSN([In] int iMsnNo, [Out, MarshalAs(UnmanagedType.BStr)] out string psTapiMsn);

        void RegisterUser([In, MarshalAs(UnmanagedType.BStr)] string PbxUserName, [Out, MarshalAs(UnmanagedType.Interface)] out IClUser ppIClUser, [Out, MarshalAs(UnmanagedType.U4)] out uint pulUserId, [In, Out] ref uint pMaxUsers, [Out, MarshalAs(UnmanagedType.BStr)] out string pszPBXUser, [Out, MarshalAs(UnmanagedType.U4)] out uint pNumReturned);

        void RegisterSecondaryUser([In, MarshalAs(UnmanagedType.BStr)] string PbxUserName, [In, MarshalAs(UnmanagedType.BStr)] string NtUserName, [In, MarshalAs(UnmanagedType.BStr)] string NtPassword, [Out, MarshalAs(UnmanagedType.Interface)] out IClUser ppIClUser, [Out, MarshalAs(UnmanagedType.U4)] out uint pulUserId);

        void ReleaseUser([In, MarshalAs(UnmanagedType.U4)] uint ulUserId);

        void GetLineCount(out int piLineCount);

        void GetLine([In] int iLineNumber, [Out, MarshalAs(UnmanagedType.Interface)] out IClientLine2 ppIClientLine);

        void GetAllLines([In] int iSizeOfArray, [Out, MarshalAs(UnmanagedType.Interface)] out IClientLine2 ppIClientLines);

        void SelectLine([In, MarshalAs(UnmanagedType.Interface)] IClientLine2 pIClientLine, int bAutoHookOff);

        void SelectLineByNumber([In] int LineNumber, int bAutoHookOff);

        void GetSelectedLine([Out, MarshalAs(UnmanagedType.Interface)] out IClientLine2 ppIClientLine, out int piLineNumber);

        void GetStates([In] int iSizeOfArray, [Out, ComAliasName("ClmgrLib.CLMgrLineStates")] out CLMgrLineStates piStates);

        void RegisterMessageTarget([In, MarshalAs(UnmanagedType.U4)] uint hWnd, [In, MarshalAs(UnmanagedType.U4)] uint dwThreadId);

        void UnRegisterMessageTarget([In, MarshalAs(UnmanagedType.U4)] uint hWnd, [In, MarshalAs(UnmanagedType.U4)] uint dwThreadId);

        void GetCapabilities([ComAliasName("ClmgrLib.CLMgrCapabilities")] out CLMgrCapabilities pCapabilities);

        void PlaySoundFile([In, ComAliasName("ClmgrLib.SClDataLocations")] SClDataLocations Location, [In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int bPlayLoop, [In] int iLoopInterval, [In, MarshalAs(UnmanagedType.U4)] uint dwVolume);

        void SetWaveEndpointLevel([In, MarshalAs(UnmanagedType.U4)] uint dwVolume, [In] int bSaveToConfiguration);

        void SetWaveEndpointRingingLevel([In, MarshalAs(UnmanagedType.U4)] uint dwVolume, [In] int bSaveToConfiguration);

        void StopPlaySoundFile();

        void RecordSoundFile([In, ComAliasName("ClmgrLib.SClDataLocations")] SClDataLocations Location, [In, MarshalAs(UnmanagedType.BStr)] string sFileName);

        void StopRecordSoundFile();

        void GetVersion([ComAliasName("ClmgrLib.CLMGRVERSIONINFO")] out CLMGRVERSIONINFO pdvi);

        void ReloadLocalSettings();

        void SwitchWaveDevices([In] int EnableMicro, [In] int EnableSpeaker);

        void GetWaveDevicesStates(out int MicroEnabled, out int SpeakerEnabled);

        void IsServerUp();

        void EnableNotificationSounds([In] int bEnable);

        void SetSoundWizardCompatibilityMode([In] int bEnable);

        void GetGroupNotificationDetails([ComAliasName("ClmgrLib.CLMgrGroupNotificationDetails")] out CLMgrGroupNotificationDetails pDetails);

        void PickupGroupNotificationCall([In] int LineNumber);

        void GetNamekeyStates([In] int iSizeOfArray, [Out, ComAliasName("ClmgrLib.CLMgrNameKeyStates")] out CLMgrNameKeyStates piStates);

        void GetNamekeyState([In] int iNameKey, [Out, ComAliasName("ClmgrLib.CLMgrNameKeyStates")] out CLMgrNameKeyStates piState);

        void SendClientShutDownRequest();
    }

    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("F8E5536C-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineDisp
    {
        [DispId(1)]
        void DispHookOff();

        [DispId(2)]
        void DispHookOn();

        [DispId(3)]
        void DispPressHook();

        [DispId(4)]
        void DispDial([In, MarshalAs(UnmanagedType.BStr)] string dialstring);

        [DispId(5)]
        void DispHold();

        [DispId(6)]
        void DispActivate();

        [DispId(7)]
        void DispDirectCall();

        [DispId(8)]
        void DispJoinConference([In, MarshalAs(UnmanagedType.IDispatch)] object pIConferenceLine);

        [DispId(9)]
        void DispTransferCall([In, MarshalAs(UnmanagedType.IDispatch)] object pITargetLine);

        [DispId(10)]
        void DispForwardCall([In, MarshalAs(UnmanagedType.BStr)] string dialstring);

        [DispId(42)]
        void DispEnable([In] int bEnable);

        [DispId(46)]
        void DispRequestCallbackAuto();

        [DispId(47)]
        void DispStartRecording();

        [DispId(48)]
        void DispStopRecording();

        [DispId(49)]
        void DispSetMediastreamingLink([In, MarshalAs(UnmanagedType.BStr)] string MsLinkId);

        [DispId(50)]
        void DispHookOffEx([In, MarshalAs(UnmanagedType.BStr)] string CallerId, [In] int SuppressRedialListEntry, [In, MarshalAs(UnmanagedType.BStr)] string CallerIdOverride);

        [DispId(51)]
        void DispPlaySoundFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int bPlayLoop, [In] int iLoopInterval);

        [DispId(52)]
        void DispStopPlaySoundFile();

        [DispId(53)]
        void DispRecordSoundFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int bAppend);

        [DispId(54)]
        void DispStopRecordSoundFile();

        [DispId(58)]
        void DispSendDtmf([In, MarshalAs(UnmanagedType.BStr)] string dialstring, [In] int bInband);

        [DispId(59)]
        void DispSetDtmfDetectionMode([In] int iDtmfMode);

        [DispId(61)]
        void DispHookOffEx2([In, MarshalAs(UnmanagedType.BStr)] string CallerId, [In] int SuppressRedialListEntry, [In, MarshalAs(UnmanagedType.BStr)] string CallerIdOverride, [In, MarshalAs(UnmanagedType.BStr)] string CallerNameOverride);

        [DispId(62)]
        void DispHookOnEx([In] int iReason);
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F8E55342-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineEx
    {
        void HookOffSilent();

        void RequestCallback();

        void RequestCallbackOnBusy();

        void StartRecording();

        void StopRecording();

        void GetDetailsEx([ComAliasName("ClmgrLib.CLMgrLineDetailsEx")] out CLMgrLineDetailsEx pDetails);
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F8E55369-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineEx2
    {
        void GetDetailsEx2([ComAliasName("ClmgrLib.CLMgrLineDetailsEx2")] out CLMgrLineDetailsEx2 pDetails);

        void GetLastCallDetailsEx([ComAliasName("ClmgrLib.CLMgrCallDetailsEx")] out CLMgrCallDetailsEx pDetails);
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F8E553E0-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineEx3
    {
        void Enable([In] int bEnable);

        void GetDetailsEx3([In, Out, ComAliasName("ClmgrLib.CLMgrLineDetailsEx3")] ref CLMgrLineDetailsEx3 pDetails);

        void GetLastCallDetailsEx3([In, Out, ComAliasName("ClmgrLib.CLMgrCallDetailsEx3")] ref CLMgrCallDetailsEx3 pDetails);
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F8E55408-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineEx4
    {
        void RequestCallbackAuto();

        void GetDetailsEx4([In, Out, ComAliasName("ClmgrLib.CLMgrLineDetailsEx4")] ref CLMgrLineDetailsEx4 pDetails);
    }
}
