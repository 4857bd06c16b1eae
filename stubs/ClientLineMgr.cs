// Stand-in for the telephony client's line manager, the COM server behind ClientLineClass: it keeps its
// lines, users, contacts, callback list and chat queues in memory, registers itself as the class factory
// of the lines, and plays the PBX's side through NotifyGroupCall and NotifyNamekeyCall.
namespace Stubs
{
    using System;
    using System.Collections;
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
    public class ClientLineMgr : IClassFactory, IClientLineMgr2, IClientLineMgrEx2, IClientLineMgrEx3, IClientLineMgrEx4, IClientLineMgrEx5, IClientLineMgrEx6, IClientLineMgrEx7, IClientLineMgrEx9, IClientLineMgrEx12, IClientLineMgrEx13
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

        public CLMgrLocationSettings Location;

        public readonly List<Line> Lines = new List<Line>();
        public readonly Dictionary<string, string> Contacts = new Dictionary<string, string>();
        public readonly List<CLMgrCallbackListItem> CallbackList = new List<CLMgrCallbackListItem>();
        public readonly List<string> Journal = new List<string>();
        public readonly Dictionary<Tuple<uint, uint>, uint> ActionAreaStates = new Dictionary<Tuple<uint, uint>, uint>();
        public readonly Dictionary<uint, string> InfoDetails = new Dictionary<uint, string>();
        public readonly HashSet<Tuple<uint, uint>> MessageTargets = new HashSet<Tuple<uint, uint>>();
        public string SoundFile, RecordFile;
        public uint WatchdogTimeout, RingingLevel;
        public uint? Level;
        public int NotificationSounds = 1, SoundWizardCompatibilityMode;
        public bool ShutDownRequested;
        readonly List<User> users = new List<User>();
        readonly Dictionary<int, CLMgrGroupNotificationDetailsEx> namekeyCalls = new Dictionary<int, CLMgrGroupNotificationDetailsEx>();
        readonly Dictionary<uint, List<CLMgrChatMsg>> chatReaders = new Dictionary<uint, List<CLMgrChatMsg>>();
        CLMgrGroupNotificationDetailsEx? groupCall;
        CLMgrCallbackOnBusyNotifyDetails? callbackOnBusyNotification;
        Pbx pbx;
        string server, backupServer;
        bool ctiMaster;
        uint ctiPairingState, ctiPeerIP, callbackOnBusyId, lastUserId, lastCallbackId, lastCallRef, lastReaderId, lastMsgId;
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

        /// <summary>
        /// This stub ignores outer and iid and hands back the new line's IUnknown pointer for any
        /// request. A COM class factory returns the interface that iid names, or E_NOINTERFACE, and
        /// answers CLASS_E_NOAGGREGATION for a non-null outer when its class does not support
        /// aggregation.
        /// </summary>
        public void CreateInstance(IntPtr outer, ref Guid iid, out IntPtr obj)
        {
            var line = new Line(this);
            Lines.Add(line);
            obj = Marshal.GetIUnknownForObject(line);
        }

        /// <summary>
        /// Empty in this stub, whereas a COM server's LockServer counts lock requests so that the
        /// server stays loaded while any lock is held.
        /// </summary>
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
                m_State = CLMgrCallbackStates.SPCBSCallbackRequested,
                m_Time = new CLMgrTime { year = (ushort)now.Year, month = (byte)now.Month, day = (byte)now.Day, hour = (byte)now.Hour, minute = (byte)now.Minute, second = (byte)now.Second }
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

        static bool StartsWith(string number, string prefix, out string rest)
        {
            var match = !string.IsNullOrEmpty(prefix) && number.StartsWith(prefix, StringComparison.Ordinal);
            rest = match ? number.Substring(prefix.Length) : null;
            return match;
        }

        List<CLMgrChatMsg> ChatQueue(uint readerId)
        {
            if (!chatReaders.TryGetValue(readerId, out var queue))
                throw new ArgumentException("Unknown chat message reader.", nameof(readerId));
            return queue;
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

        public void GetCapabilities(out CLMgrCapabilities pCapabilities)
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

        public void ResolveNumber(string Number, out string pName) { Contacts.TryGetValue(Number, out pName); }

        public void ConvertNumber(uint Style, string NumberFrom, out string pNumberTo)
        {
            string international = Location.m_InternationalCallPrefix, longDistance = Location.m_LongDistanceCallPrefix, country = Location.m_CountryCode, rest;
            if (Style == 0)
                pNumberTo = StartsWith(NumberFrom, "+", out rest) ? NumberFrom
                    : StartsWith(NumberFrom, international, out rest) ? "+" + rest
                    : StartsWith(NumberFrom, longDistance, out rest) ? "+" + country + rest
                    : "+" + country + Location.m_AreaCode + NumberFrom;
            else if (Style == 1)
                pNumberTo = StartsWith(NumberFrom, "+" + country + Location.m_AreaCode, out rest) ? rest
                    : StartsWith(NumberFrom, "+" + country, out rest) ? longDistance + rest
                    : StartsWith(NumberFrom, "+", out rest) ? international + rest
                    : NumberFrom;
            else
                throw new ArgumentException("Unknown number style.", nameof(Style));
        }

        public void ReloadPersonalPhonebook()
        {
        }

        public void GetServerFromAutoDetection(out string psServer, out string psBackupServer, out int pbAutoDetectionEnabled, out int pbServerAvailable)
        {
            psServer = server;
            psBackupServer = backupServer;
            pbAutoDetectionEnabled = 0;
            pbServerAvailable = pbx != null ? 1 : 0;
        }

        public void GetLogonInfo(out string psServer, out string psUser)
        {
            psServer = server;
            psUser = users.FirstOrDefault()?.Name;
        }

        public void CreateConference(int iConferenceLine) { JoinLineToConference(iConferenceLine); }

        public void JoinLineToConference(int iLine) { Lines[iLine].State = CLMgrLineStates.LSConference; }

        public void JoinAllToConference(int bCreateConference)
        {
            for (int i = 0; i < Lines.Count; i++)
                if (Lines[i].State == CLMgrLineStates.LSActive || Lines[i].State == CLMgrLineStates.LSHold || (bCreateConference != 0 && i == selected))
                    Lines[i].State = CLMgrLineStates.LSConference;
        }

        public void ConferenceRunning(out int pbConferenceRunning)
        {
            pbConferenceRunning = Lines.Any(line => line.State == CLMgrLineStates.LSConference) ? 1 : 0;
        }

        public void GetConferenceLine(out IClientLine2 ppIClientLine, out int piLineNumber)
        {
            piLineNumber = Lines.FindIndex(line => line.State == CLMgrLineStates.LSConference);
            ppIClientLine = piLineNumber < 0 ? null : Lines[piLineNumber];
        }

        public void SkinSetActionAreaState(uint dwCommandId, uint dwButtonId, uint dwActionAreaState) { ActionAreaStates[Tuple.Create(dwCommandId, dwButtonId)] = dwActionAreaState; }

        public void SkinSetInfoDetail(uint dwDetailIndex, string InfoDetail) { InfoDetails[dwDetailIndex] = InfoDetail; }

        public void WantSkinActionAreaStates(out int pbWantsActionAreaStates) { pbWantsActionAreaStates = 1; }

        public void WantSkinInfoDetails(out int pbWantsInfoDetails) { pbWantsInfoDetails = 1; }

        public void GetCallbackList(ref uint pMaxCallbackListItems, out CLMgrCallbackListItem pCallbackList, out uint pNumReturned)
        {
            pNumReturned = Math.Min(pMaxCallbackListItems, (uint)CallbackList.Count);
            pCallbackList = CallbackList.FirstOrDefault();
            pMaxCallbackListItems = (uint)CallbackList.Count;
        }

        public void DeleteCallbackListItem(uint CallbackRequestId, uint CallbackOnBusyId)
        {
            CallbackList.RemoveAll(item => item.m_CallbackRequestId == CallbackRequestId && item.m_CallbackOnBusyId == CallbackOnBusyId);
        }

        public void DeleteCallbackList() { CallbackList.Clear(); }

        public void RequestCallbackOnBusy(string PeerNumber, string PeerName)
        {
            callbackOnBusyId = AddCallback(PeerNumber, PeerName, true);
            callbackOnBusyNotification = new CLMgrCallbackOnBusyNotifyDetails { m_sPeerNumber = PeerNumber, m_sPeerName = PeerName };
        }

        public void GetCallbackOnBusyNotifyDetails(out CLMgrCallbackOnBusyNotifyDetails pDetails) { pDetails = callbackOnBusyNotification.GetValueOrDefault(); }

        public void PickupCallbackOnBusyNotification(int LineNumber)
        {
            if (callbackOnBusyNotification == null)
                throw new ArgumentException("No callback on busy notification.");
            SimpleDial(callbackOnBusyNotification.Value.m_sPeerNumber, LineNumber);
            var index = CallbackList.FindIndex(item => item.m_CallbackOnBusyId == callbackOnBusyId);
            if (index >= 0)
            {
                var item = CallbackList[index];
                item.m_State = CLMgrCallbackStates.SPCBSCallbackCompleted;
                CallbackList[index] = item;
            }
            callbackOnBusyNotification = null;
        }

        public void RejectCallbackOnBusyNotification() { callbackOnBusyNotification = null; }

        public void SimpleDial(string dialstring, int LineNumber)
        {
            Lines[LineNumber].HookOff();
            Lines[LineNumber].Dial(dialstring);
        }

        public void VoicemailRemoteInquiry() { SimpleDial(Location.m_VoiceMailServerName, selected); }

        public void StartCtiPairing(uint dwPeerIP)
        {
            ctiPeerIP = dwPeerIP;
            ctiPairingState = 1;
        }

        public void AcceptCtiPairing() { ctiPairingState = 2; }

        public void CancelCtiPairing() { ctiPairingState = 0; }

        public void RejectCtiPairing() { ctiPairingState = 0; }

        public void ReleaseCtiPairing() { ctiPairingState = 0; }

        public void GetCtiPairingState(out uint pulState) { pulState = ctiPairingState; }

        public void GetCtiPairing(out uint pdwOwnIP, out uint pdwPeerIP, out string pPeerName)
        {
            pdwOwnIP = 0x7F000001;
            pdwPeerIP = ctiPeerIP;
            pPeerName = "";
        }

        public void RegisterChatMessageReader(out uint dwReaderID)
        {
            dwReaderID = ++lastReaderId;
            chatReaders[dwReaderID] = new List<CLMgrChatMsg>();
        }

        public void UnRegisterChatMessageReader(uint dwReaderID) { chatReaders.Remove(dwReaderID); }

        public void SendChatMessage(CLMgrChatMsg ChatMessage)
        {
            ChatMessage.m_MsgId = ++lastMsgId;
            foreach (var queue in chatReaders.Values)
                queue.Add(ChatMessage);
        }

        public void ReadChatMessage(uint dwReaderID, out CLMgrChatMsg pChatMessage)
        {
            var queue = ChatQueue(dwReaderID);
            if (queue.Count == 0)
                throw new ArgumentException("No chat message to read.", nameof(dwReaderID));
            pChatMessage = queue[0];
        }

        public void AcknowledgeChatMessage(CLMgrChatMsgAck ChatMessageAcknowledge)
        {
            ChatQueue(ChatMessageAcknowledge.m_ReaderId).RemoveAll(message => message.m_MsgId == ChatMessageAcknowledge.m_MsgId);
        }

        public void GetGroupNotificationDetailsEx(out CLMgrGroupNotificationDetailsEx pDetails) { pDetails = groupCall.GetValueOrDefault(); }

        public void GetNotificationCallOnNamekey(int iNameKey, out CLMgrGroupNotificationDetailsEx pDetails) { namekeyCalls.TryGetValue(iNameKey, out pDetails); }

        public void PickupNotificationCallFromNamekey(int iNameKey, int LineNumber)
        {
            if (!namekeyCalls.TryGetValue(iNameKey, out var call))
                throw new ArgumentException("No call waits on this name key.", nameof(iNameKey));
            Take(LineNumber, call);
            namekeyCalls.Remove(iNameKey);
        }

        public void JournalAddInSupported(out int bSupported) { bSupported = 1; }

        public void CreateJournalEntry(string Subject, string Body, int lDuration, string sCharging, DateTime StartDate, int bPopUp)
        {
            Journal.Add($"{StartDate:s} {Subject} ({lDuration} s, {sCharging}): {Body}");
        }

        public void ContactAddInSupported(out int bSupported) { bSupported = 1; }

        public void ShowContact(string Number, string Name, int bCreateIfNotExists, int bPopUp)
        {
            if (Contacts.ContainsKey(Number))
                return;
            if (bCreateIfNotExists == 0)
                throw new ArgumentException("Unknown contact.", nameof(Number));
            Contacts[Number] = Name;
        }

        public void FulltextSearchAddInSupported(out int bSupported) { bSupported = 1; }

        public void FulltextSearchInContacts(string bstrSearchText, int bEnableSearchInNumbers, out object ppSearchResultCollection)
        {
            Func<string, bool> matches = text => text.IndexOf(bstrSearchText, StringComparison.OrdinalIgnoreCase) >= 0;
            ppSearchResultCollection = new ArrayList(Contacts.Where(contact => matches(contact.Value) || (bEnableSearchInNumbers != 0 && matches(contact.Key))).Select(contact => contact.Value).ToList());
        }

        public void NeedsCoreAudioApiConfig(out int bNeedsConfig) { bNeedsConfig = Level.HasValue ? 0 : 1; }
    }
}
