/*
 * Drives the Line stub through its interface forms (IClientLine2, Disp, Pub and the Ex variants)
 * and checks the state, peer details and kept fields after each call. Each test makes lines with
 * new ClientLine() and reads results either through GetState or straight from the manager's Lines
 * list. Those reads assume new lines join the ClientLineMgr built in the field, in creation order.
 * xUnit makes a new LineTests instance for each test, so each test starts with its own manager,
 * built with 0.
 */
namespace Tests
{
    using System;
    using ClmgrLib;
    using Stubs;
    using Xunit;

    public class LineTests
    {
        readonly ClientLineMgr manager = new ClientLineMgr(0);

        /// <summary>
        /// Reads the state through IClientLine2, so the Disp-based tests can check it without a
        /// cast at each call.
        /// </summary>
        static CLMgrLineStates State(ClientLine line)
        {
            ((IClientLine2)line).GetState(out var state);
            return state;
        }

        [Fact]
        public void PlacesAndEndsACall()
        {
            // Dial gets the peer name from the manager's ResolveNumber, so this entry is what
            // fills m_sPeerName with Reception.
            manager.Contacts["200"] = "Reception";
            var line = (IClientLine2)new ClientLine();
            line.HookOff();
            line.Dial("200");
            line.GetState(out var state);
            line.GetDetails(out var details);
            Assert.Equal(CLMgrLineStates.LSActive, state);
            Assert.Equal("200", details.m_sPeerNumber);
            Assert.Equal("Reception", details.m_sPeerName);
            // HookOn copies the peer number and name into the last-call fields before clearing
            // them, which is why GetLastCallDetails still reports 200 afterwards.
            line.HookOn();
            line.GetState(out state);
            line.GetLastCallDetails(out var last);
            Assert.Equal(CLMgrLineStates.LSInactive, state);
            Assert.Equal("200", last.m_sPeerNumber);
        }

        [Fact]
        public void HoldsAndResumesACall()
        {
            var line = new ClientLine();
            line.DispHookOff();
            line.DispDial("201");
            // Hold ignores its argument; DispHold passes 0, and the line just moves to LSHold.
            line.DispHold();
            Assert.Equal(CLMgrLineStates.LSHold, State(line));
            line.DispActivate();
            Assert.Equal(CLMgrLineStates.LSActive, State(line));
        }

        [Fact]
        public void JoinsTransfersAndForwardsCalls()
        {
            ClientLine first = new ClientLine(), second = new ClientLine(), third = new ClientLine();
            foreach (var line in new[] { first, second, third })
                line.DispDial("202");
            ((IClientLine2)first).JoinConference((IClientLine2)second);
            // JoinConference casts the other line to Line and sets both lines to LSConference in
            // one assignment.
            Assert.Equal(CLMgrLineStates.LSConference, State(first));
            Assert.Equal(CLMgrLineStates.LSConference, State(second));
            // TransferCall calls HookOn on both this line and the target, so both lines end
            // LSInactive.
            first.DispTransferCall(second);
            Assert.Equal(CLMgrLineStates.LSInactive, State(first));
            Assert.Equal(CLMgrLineStates.LSInactive, State(second));
            ((IClientLinePub)third).PubForwardCall("300");
            Assert.Equal(CLMgrLineStates.LSInactive, State(third));
            // ForwardCall keeps the target in ForwardedTo before hanging up; the third line
            // created sits at index 2 of the manager's list.
            Assert.Equal("300", manager.Lines[2].ForwardedTo);
        }

        [Fact]
        public void ReportsStateAndDetailsInEveryForm()
        {
            var line = new ClientLine();
            // The caller id given here is kept and later returned by PubGetOutgoingExtension as
            // 21; the override arguments are ignored.
            line.DispHookOffEx("21", 0, null);
            Assert.Equal(CLMgrLineStates.LSHookOff, State(line));
            line.DispDial("203");
            var pub = (IClientLinePub)line;
            pub.PubGetState(out var state);
            pub.PubGetOutgoingExtension(out var extension);
            var details = new CLMgrLineDetailsEx3();
            ((IClientLineEx3)line).GetDetailsEx3(ref details);
            var pubDetails = new PubCLMgrLineDetailsEx2();
            ((IClientLinePub3)line).PubGetDetailsEx2(ref pubDetails);
            Assert.Equal((int)CLMgrLineStates.LSActive, state);
            Assert.Equal("21", extension);
            Assert.Equal("203", details.m_sPeerNumber);
            Assert.Equal("203", pubDetails.m_sPeerNumber);
            // DispPressHook on an active line hangs up, which moves 203 into the last-call details
            // read next.
            line.DispPressHook();
            var last = new PubCLMgrCallDetailsEx();
            ((IClientLinePub2)line).PubGetLastCallDetailsEx(ref last);
            Assert.Equal(CLMgrLineStates.LSInactive, State(line));
            Assert.Equal("203", last.m_sPeerNumber);
        }

        [Fact]
        public void KeepsRecordingSoundFilesDtmfLinkAndEnable()
        {
            var line = new ClientLine();
            line.DispStartRecording();
            ((IClientLinePub4)line).PubPlaySoundFile("ring.wav", 1, 5);
            line.DispRecordSoundFile("note.wav", 0);
            // DTMF strings are appended, so 12 followed by # gives 12#; the inband flag is not
            // kept.
            line.DispSendDtmf("12", 0);
            line.DispSendDtmf("#", 1);
            line.DispSetDtmfDetectionMode(2);
            line.DispSetMediastreamingLink("link-1");
            var kept = manager.Lines[0];
            Assert.True(kept.Recording);
            Assert.Equal("ring.wav", kept.PlayingSoundFile);
            Assert.Equal("note.wav", kept.RecordingSoundFile);
            Assert.Equal("12#", kept.Dtmf);
            Assert.Equal(2, kept.DtmfDetectionMode);
            Assert.Equal("link-1", kept.MediastreamingLink);
            line.DispStopRecording();
            line.DispStopPlaySoundFile();
            Assert.False(kept.Recording);
            Assert.Null(kept.PlayingSoundFile);
            line.DispEnable(0);
            Assert.Equal(CLMgrLineStates.LSDisabled, State(line));
            // HookOff acts only from LSInactive, so a disabled line stays LSDisabled until Enable
            // is called with a nonzero value.
            line.DispHookOff();
            Assert.Equal(CLMgrLineStates.LSDisabled, State(line));
            line.DispEnable(1);
            Assert.Equal(CLMgrLineStates.LSInactive, State(line));
        }

        [Fact]
        public void FailingCallReachesTheCallerAsAnException()
        {
            var line = (IClientLineEx)new ClientLine();
            // RequestCallback throws ArgumentException because a fresh line has no peer number to
            // call back.
            Assert.Throws<ArgumentException>(() => line.RequestCallback());
        }
    }
}
