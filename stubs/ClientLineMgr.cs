// Stand-in for the telephony client's line manager, the COM server behind ClientLineClass: it keeps its
// lines, users, contacts and callback list in memory, registers itself as the class factory of the lines,
// and plays the PBX's side through NotifyGroupCall and NotifyNamekeyCall.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using ClmgrLib;

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000001-0000-0000-C000-000000000046")]
    public interface IClassFactory
    {
        void CreateInstance(IntPtr outer, ref Guid iid, out IntPtr obj);

        void LockServer(int fLock);
    }

    [ComVisible(true)]
    public class ClientLineMgr : IClassFactory, IClientLineMgr2
    {
        const int CLSCTX_LOCAL_SERVER = 4, REGCLS_MULTIPLEUSE = 1;

        class Pbx : IClPBX
        {
        }

        class User : IClUser
        {
            public uint Id;
            public string Name;
        }

        public __MIDL___MIDL_itf_CLMgr_0001_0064_0008 Location;

        public readonly List<Line> Lines = new List<Line>();
        public readonly Dictionary<string, string> Contacts = new Dictionary<string, string>();
        public readonly List<CLMgrCallbackListItem> CallbackList = new List<CLMgrCallbackListItem>();
        public readonly HashSet<Tuple<uint, uint>> MessageTargets = new HashSet<Tuple<uint, uint>>();
        public string SoundFile, RecordFile;
        public uint WatchdogTimeout, RingingLevel;
        public uint? Level;
        public int NotificationSounds = 1, SoundWizardCompatibilityMode;
        public bool ShutDownRequested;
        readonly List<User> users = new List<User>();
        readonly Dictionary<int, CLMgrGroupNotificationDetailsEx> namekeyCalls = new Dictionary<int, CLMgrGroupNotificationDetailsEx>();
        CLMgrGroupNotificationDetailsEx? groupCall;
        Pbx pbx;
        string server, backupServer;
        bool ctiMaster;
        uint ctiPairingState, lastUserId, lastCallbackId, lastCallRef;
        int selected, microEnabled = 1, speakerEnabled = 1;

        [DllImport("ole32.dll")]
        static extern int CoRegisterClassObject(ref Guid clsid, [MarshalAs(UnmanagedType.Interface)] IClassFactory factory, int context, int flags, out int cookie);

        public ClientLineMgr(int lineCount)
        {
            for (int i = 0; i < lineCount; i++)
                Lines.Add(new Line(this));
            var clsid = typeof(ClientLineClass).GUID;
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, this, CLSCTX_LOCAL_SERVER, REGCLS_MULTIPLEUSE, out _));
        }

        public void CreateInstance(IntPtr outer, ref Guid iid, out IntPtr obj)
        {
            var line = new Line(this);
            Lines.Add(line);
            obj = Marshal.GetIUnknownForObject(line);
        }

        public void LockServer(int fLock)
        {
        }

        internal uint AddCallback(string number, string name, bool onBusy)
        {
            var now = DateTime.Now;
            var id = ++lastCallbackId;
            CallbackList.Add(new CLMgrCallbackListItem
            {
                m_CallbackRequestId = onBusy ? 0 : id,
                m_CallbackOnBusyId = onBusy ? id : 0,
                m_sPeerNumber = number,
                m_sPeerName = name,
                m_State = __MIDL___MIDL_itf_CLMgr_0002_0161_0002.SPCBSCallbackRequested,
                m_Time = new __MIDL___MIDL_itf_CLMgr_0002_0161_0012 { year = (ushort)now.Year, month = (byte)now.Month, day = (byte)now.Day, hour = (byte)now.Hour, minute = (byte)now.Minute, second = (byte)now.Second }
            });
            return id;
        }

        CLMgrGroupNotificationDetailsEx Call(string number, string name)
        {
            return new CLMgrGroupNotificationDetailsEx { m_sPeerNumber = number, m_sPeerName = name, m_CallRefNum = ++lastCallRef };
        }

        void Take(int lineNumber, CLMgrGroupNotificationDetailsEx call)
        {
            Lines[lineNumber].Take(call.m_sPeerNumber, call.m_sPeerName);
        }

        string InLocation(SClDataLocations location, string fileName)
        {
            return Path.Combine((location == SClDataLocations.DLUserRoot ? Location.m_UserRootDirectory : Location.m_ServerDataDirectory) ?? "", fileName);
        }

        public void NotifyGroupCall(string number, string name) { groupCall = Call(number, name); }

        public void NotifyNamekeyCall(int nameKey, string number, string name) { namekeyCalls[nameKey] = Call(number, name); }

        public void Init(string ServerName, out IClPBX ppIClPbx) { InitEx(ServerName, null, out ppIClPbx); }

        public void InitEx(string ServerName, string BackupServerName, out IClPBX ppIClPbx)
        {
            server = ServerName;
            backupServer = BackupServerName;
            ppIClPbx = pbx = new Pbx();
        }

        public void ReInit(out IClPBX ppIClPbx, out IClUser ppIClUser)
        {
            ppIClPbx = pbx;
            ppIClUser = users.FirstOrDefault();
        }

        public void UnInit()
        {
            pbx = null;
            users.Clear();
        }

        public void IsServerUp()
        {
            if (pbx == null)
                throw new ArgumentException("The line manager is not initialised.");
        }

        public void GetLineManagerType(out SClLineManagerType pLineManagerType)
        {
            pLineManagerType = ctiMaster || ctiPairingState == 2 ? SClLineManagerType.LMTCti : SClLineManagerType.LMTSoftphone;
        }

        public void GetTapiLineCount(out int piTapiLineCount) { piTapiLineCount = 0; }

        public void GetTapiLineInfo(int iTapiLine, out string psTapiLineName, out uint pTapiLineId) { throw new ArgumentOutOfRangeException(nameof(iTapiLine)); }

        public void GetTapiMSNCount(out int piTapiMsnCount) { piTapiMsnCount = 0; }

        public void GetTapiMSN(int iMsnNo, out string psTapiMsn) { throw new ArgumentOutOfRangeException(nameof(iMsnNo)); }

        public void RegisterServiceWatchdog(uint timeout) { WatchdogTimeout = timeout; }

        public void RegisterUser(string PbxUserName, out IClUser ppIClUser, out uint pulUserId, ref uint pMaxUsers, out string pszPBXUser, out uint pNumReturned)
        {
            RegisterUserEx(PbxUserName, 0, out ppIClUser, out pulUserId, ref pMaxUsers, out pszPBXUser, out pNumReturned);
        }

        public void RegisterUserEx(string PbxUserName, int bCtiMaster, out IClUser ppIClUser, out uint pulUserId, ref uint pMaxUsers, out string pszPBXUser, out uint pNumReturned)
        {
            ctiMaster |= bCtiMaster != 0;
            RegisterSecondaryUser(PbxUserName, null, null, out ppIClUser, out pulUserId);
            pszPBXUser = PbxUserName;
            pNumReturned = 1;
        }

        public void RegisterSecondaryUser(string PbxUserName, string NtUserName, string NtPassword, out IClUser ppIClUser, out uint pulUserId)
        {
            var user = new User { Id = ++lastUserId, Name = PbxUserName };
            users.Add(user);
            ppIClUser = user;
            pulUserId = user.Id;
        }

        public void ReleaseUser(uint ulUserId)
        {
            if (users.RemoveAll(user => user.Id == ulUserId) == 0)
                throw new ArgumentException("Unknown user id.", nameof(ulUserId));
        }

        public void GetLineCount(out int piLineCount) { piLineCount = Lines.Count; }

        public void GetLine(int iLineNumber, out IClientLine2 ppIClientLine) { ppIClientLine = Lines[iLineNumber]; }

        public void GetAllLines(int iSizeOfArray, out IClientLine2 ppIClientLines) { ppIClientLines = Lines[0]; }

        public void SelectLine(IClientLine2 pIClientLine, int bAutoHookOff) { SelectLineByNumber(Lines.IndexOf((Line)pIClientLine), bAutoHookOff); }

        public void SelectLineByNumber(int LineNumber, int bAutoHookOff)
        {
            var line = Lines[LineNumber];
            selected = LineNumber;
            if (bAutoHookOff != 0)
                line.HookOff();
        }

        public void GetSelectedLine(out IClientLine2 ppIClientLine, out int piLineNumber)
        {
            ppIClientLine = Lines[selected];
            piLineNumber = selected;
        }

        public void GetStates(int iSizeOfArray, out CLMgrLineStates piStates) { piStates = Lines[0].State; }

        public void RegisterMessageTarget(uint hWnd, uint dwThreadId) { MessageTargets.Add(Tuple.Create(hWnd, dwThreadId)); }

        public void UnRegisterMessageTarget(uint hWnd, uint dwThreadId) { MessageTargets.Remove(Tuple.Create(hWnd, dwThreadId)); }

        public void GetCapabilites(out CLMgrCapabilities pCapabilities)
        {
            pCapabilities = new CLMgrCapabilities { m_iLines = Lines.Count, m_bConference = Lines.Count >= 2 ? 1 : 0 };
        }

        public void PlaySoundFile(SClDataLocations Location, string sFileName, int bPlayLoop, int iLoopInterval, uint dwVolume) { SoundFile = InLocation(Location, sFileName); }

        public void StopPlaySoundFile() { SoundFile = null; }

        public void RecordSoundFile(SClDataLocations Location, string sFileName) { RecordFile = InLocation(Location, sFileName); }

        public void StopRecordSoundFile() { RecordFile = null; }

        public void SetWaveEndpointLevel(uint dwVolume, int bSaveToConfiguration) { Level = dwVolume; }

        public void SetWaveEndpointRingingLevel(uint dwVolume, int bSaveToConfiguration) { RingingLevel = dwVolume; }

        public void GetVersion(out CLMGRVERSIONINFO pdvi)
        {
            var version = typeof(ClientLineMgr).Assembly.GetName().Version;
            pdvi = new CLMGRVERSIONINFO { cbSize = (uint)Marshal.SizeOf(typeof(CLMGRVERSIONINFO)), dwMajorVersion = (uint)version.Major, dwMinorVersion = (uint)version.Minor, dwBuildNumber = (uint)version.Build };
        }

        public void ReloadLocalSettings()
        {
        }

        public void SwitchWaveDevices(int EnableMicro, int EnableSpeaker)
        {
            microEnabled = EnableMicro;
            speakerEnabled = EnableSpeaker;
        }

        public void GetWaveDevicesStates(out int MicroEnabled, out int SpeakerEnabled)
        {
            MicroEnabled = microEnabled;
            SpeakerEnabled = speakerEnabled;
        }

        public void EnableNotificationSounds(int bEnable) { NotificationSounds = bEnable; }

        public void SetSoundWizardCompatibilityMode(int bEnable) { SoundWizardCompatibilityMode = bEnable; }

        public void GetGroupNotificationDetails(out CLMgrGroupNotificationDetails pDetails)
        {
            var call = groupCall.GetValueOrDefault();
            pDetails = new CLMgrGroupNotificationDetails { m_sPeerNumber = call.m_sPeerNumber, m_sPeerName = call.m_sPeerName };
        }

        public void PickupGroupNotificationCall(int LineNumber) { PickupGroupNotificationCallEx(LineNumber, groupCall?.m_CallRefNum ?? 0); }

        public void PickupGroupNotificationCallEx(int LineNumber, uint CallRefNum)
        {
            if (groupCall?.m_CallRefNum != CallRefNum)
                throw new ArgumentException("No group call with this reference number.", nameof(CallRefNum));
            Take(LineNumber, groupCall.Value);
            groupCall = null;
        }

        public void GetNamekeyStates(int iSizeOfArray, out CLMgrNameKeyStates piStates) { GetNamekeyState(0, out piStates); }

        public void GetNamekeyState(int iNameKey, out CLMgrNameKeyStates piState)
        {
            piState = namekeyCalls.ContainsKey(iNameKey) ? CLMgrNameKeyStates.NKSNotification : CLMgrNameKeyStates.NKSIdle;
        }

        public void SendClientShutDownRequest() { ShutDownRequested = true; }
    }
}
