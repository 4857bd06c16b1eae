// Stand-in for one telephone line of the telephony client, the COM object that "new ClientLine()" creates:
// its state is kept in memory, and its calls reach no PBX.
namespace Stubs
{
    using System;
    using System.Runtime.InteropServices;
    using ClmgrLib;

    [ComVisible(true)]
    public class Line : ClientLine, IClientLine2, IClientLineEx, IClientLineEx2, IClientLineEx3, IClientLineEx4, IClientLinePub, IClientLinePub2, IClientLinePub3, IClientLinePub4
    {
        readonly ClientLineMgr manager;
        public CLMgrLineStates State;
        public string PeerNumber, PeerName, LastPeerNumber, LastPeerName, CallerId, ForwardedTo;
        public string PlayingSoundFile, RecordingSoundFile, MediastreamingLink, Dtmf = "";
        public bool IsDirectCall, Recording;
        public int DtmfDetectionMode;

        public Line(ClientLineMgr manager)
        {
            this.manager = manager;
        }

        internal void Take(string number, string name)
        {
            State = CLMgrLineStates.LSActive;
            PeerNumber = number;
            PeerName = name;
        }

        void RequestCallback(bool onBusy)
        {
            if (PeerNumber == null)
                throw new ArgumentException("The line has no call to call back.");
            manager.AddCallback(PeerNumber, PeerName, onBusy);
            HookOn();
        }

        public void HookOff()
        {
            if (State == CLMgrLineStates.LSInactive)
                State = CLMgrLineStates.LSHookOff;
        }

        public void HookOn()
        {
            if (PeerNumber != null)
            {
                LastPeerNumber = PeerNumber;
                LastPeerName = PeerName;
            }
            PeerNumber = PeerName = null;
            IsDirectCall = false;
            State = CLMgrLineStates.LSInactive;
        }

        public void PressHook()
        {
            if (State == CLMgrLineStates.LSInactive) HookOff(); else HookOn();
        }

        public void Dial(string dialstring)
        {
            manager.ResolveNumber(dialstring, out var name);
            Take(dialstring, name);
        }

        public void Hold(int HoldMusic) { State = CLMgrLineStates.LSHold; }

        public void Activate() { State = CLMgrLineStates.LSActive; }

        public void DirectCall() { IsDirectCall = true; }

        public void JoinConference(IClientLine2 pIConferenceLine)
        {
            State = ((Line)pIConferenceLine).State = CLMgrLineStates.LSConference;
        }

        public void TransferCall(IClientLine2 pITargetLine)
        {
            HookOn();
            pITargetLine.HookOn();
        }

        public void ForwardCall(string dialstring)
        {
            ForwardedTo = dialstring;
            HookOn();
        }

        public void GetState(out CLMgrLineStates piState) { piState = State; }

        public void GetDetails(out CLMgrLineDetails pDetails) { pDetails = new CLMgrLineDetails { m_sPeerNumber = PeerNumber, m_sPeerName = PeerName }; }

        public void GetLastCallDetails(out CLMgrCallDetails pDetails) { pDetails = new CLMgrCallDetails { m_sPeerNumber = LastPeerNumber, m_sPeerName = LastPeerName }; }

        public void HookOffSilent() { HookOff(); }

        public void RequestCallback() { RequestCallback(false); }

        public void RequestCallbackOnBusy() { RequestCallback(true); }

        public void RequestCallbackAuto() { RequestCallback(false); }

        public void StartRecording() { Recording = true; }

        public void StopRecording() { Recording = false; }

        public void GetDetailsEx(out CLMgrLineDetailsEx pDetails) { pDetails = new CLMgrLineDetailsEx { m_sPeerNumber = PeerNumber, m_sPeerName = PeerName }; }

        public void GetDetailsEx2(out CLMgrLineDetailsEx2 pDetails) { pDetails = new CLMgrLineDetailsEx2 { m_sPeerNumber = PeerNumber, m_sPeerName = PeerName }; }

        public void GetDetailsEx3(ref CLMgrLineDetailsEx3 pDetails) { pDetails = new CLMgrLineDetailsEx3 { m_sPeerNumber = PeerNumber, m_sPeerName = PeerName }; }

        public void GetDetailsEx4(ref CLMgrLineDetailsEx4 pDetails) { pDetails = new CLMgrLineDetailsEx4 { m_sPeerNumber = PeerNumber, m_sPeerName = PeerName }; }

        public void GetLastCallDetailsEx(out CLMgrCallDetailsEx pDetails) { pDetails = new CLMgrCallDetailsEx { m_sPeerNumber = LastPeerNumber, m_sPeerName = LastPeerName }; }

        public void GetLastCallDetailsEx3(ref CLMgrCallDetailsEx3 pDetails) { pDetails = new CLMgrCallDetailsEx3 { m_sPeerNumber = LastPeerNumber, m_sPeerName = LastPeerName }; }

        public void Enable(int bEnable) { State = bEnable != 0 ? CLMgrLineStates.LSInactive : CLMgrLineStates.LSDisabled; }

        public void DispHookOff() { HookOff(); }

        public void DispHookOn() { HookOn(); }

        public void DispPressHook() { PressHook(); }

        public void DispDial(string dialstring) { Dial(dialstring); }

        public void DispHold() { Hold(0); }

        public void DispActivate() { Activate(); }

        public void DispDirectCall() { DirectCall(); }

        public void DispJoinConference(object pIConferenceLine) { JoinConference((IClientLine2)pIConferenceLine); }

        public void DispTransferCall(object pITargetLine) { TransferCall((IClientLine2)pITargetLine); }

        public void DispForwardCall(string dialstring) { ForwardCall(dialstring); }

        public void DispEnable(int bEnable) { Enable(bEnable); }

        public void DispRequestCallbackAuto() { RequestCallbackAuto(); }

        public void DispStartRecording() { StartRecording(); }

        public void DispStopRecording() { StopRecording(); }

        public void DispSetMediastreamingLink(string MsLinkId) { MediastreamingLink = MsLinkId; }

        public void DispHookOffEx(string CallerId, int SuppressRedialListEntry, string CallerIdOverride)
        {
            this.CallerId = CallerId;
            HookOff();
        }

        public void DispHookOffEx2(string CallerId, int SuppressRedialListEntry, string CallerIdOverride, string CallerNameOverride)
        {
            DispHookOffEx(CallerId, SuppressRedialListEntry, CallerIdOverride);
        }

        public void DispHookOnEx(int iReason) { HookOn(); }

        public void DispPlaySoundFile(string sFileName, int bPlayLoop, int iLoopInterval) { PlayingSoundFile = sFileName; }

        public void DispStopPlaySoundFile() { PlayingSoundFile = null; }

        public void DispRecordSoundFile(string sFileName, int bAppend) { RecordingSoundFile = sFileName; }

        public void DispStopRecordSoundFile() { RecordingSoundFile = null; }

        public void DispSendDtmf(string dialstring, int bInband) { Dtmf += dialstring; }

        public void DispSetDtmfDetectionMode(int iDtmfMode) { DtmfDetectionMode = iDtmfMode; }

        public void PubHookOff() { HookOff(); }

        public void PubHookOn() { HookOn(); }

        public void PubPressHook() { PressHook(); }

        public void PubDial(string dialstring) { Dial(dialstring); }

        public void PubHold() { Hold(0); }

        public void PubActivate() { Activate(); }

        public void PubDirectCall() { DirectCall(); }

        public void PubJoinConference(IClientLinePub pIConferenceLine) { JoinConference((IClientLine2)pIConferenceLine); }

        public void PubTransferCall(IClientLinePub pITargetLine) { TransferCall((IClientLine2)pITargetLine); }

        public void PubForwardCall(string dialstring) { ForwardCall(dialstring); }

        public void PubGetState(out int piState) { piState = (int)State; }

        public void PubGetDetails(out PubCLMgrLineDetails pDetails) { pDetails = new PubCLMgrLineDetails { m_sPeerNumber = PeerNumber, m_sPeerName = PeerName }; }

        public void PubGetDetailsEx(ref PubCLMgrLineDetailsEx pDetails) { pDetails = new PubCLMgrLineDetailsEx { m_sPeerNumber = PeerNumber, m_sPeerName = PeerName }; }

        public void PubGetDetailsEx2(ref PubCLMgrLineDetailsEx2 pDetails) { pDetails = new PubCLMgrLineDetailsEx2 { m_sPeerNumber = PeerNumber, m_sPeerName = PeerName }; }

        public void PubGetLastCallDetails(out PubCLMgrCallDetails pDetails) { pDetails = new PubCLMgrCallDetails { m_sPeerNumber = LastPeerNumber, m_sPeerName = LastPeerName }; }

        public void PubGetLastCallDetailsEx(ref PubCLMgrCallDetailsEx pDetails) { pDetails = new PubCLMgrCallDetailsEx { m_sPeerNumber = LastPeerNumber, m_sPeerName = LastPeerName }; }

        public void PubGetIncomingExtension(out string pExtension) { pExtension = null; }

        public void PubGetOutgoingExtension(out string pExtension) { pExtension = CallerId; }

        public void PubEnable(int bEnable) { Enable(bEnable); }

        public void PubRequestCallbackAuto() { RequestCallbackAuto(); }

        public void PubStartRecording() { StartRecording(); }

        public void PubStopRecording() { StopRecording(); }

        public void PubSetMediastreamingLink(string MsLinkId) { DispSetMediastreamingLink(MsLinkId); }

        public void PubHookOffEx(string CallerId, int SuppressRedialListEntry, string CallerIdOverride) { DispHookOffEx(CallerId, SuppressRedialListEntry, CallerIdOverride); }

        public void PubPlaySoundFile(string sFileName, int bPlayLoop, int iLoopInterval) { DispPlaySoundFile(sFileName, bPlayLoop, iLoopInterval); }

        public void PubStopPlaySoundFile() { DispStopPlaySoundFile(); }

        public void PubRecordSoundFile(string sFileName, int bAppend) { DispRecordSoundFile(sFileName, bAppend); }

        public void PubStopRecordSoundFile() { DispStopRecordSoundFile(); }
    }
}
