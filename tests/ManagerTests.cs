/*
 * Exercises the ClientLineMgr stub through its manager interfaces: connection and users, line
 * lookup and selection, audio, group and name-key notifications, callbacks, contacts and number
 * conversion, conference, CTI pairing, chat and skin states. Each test casts the one stub, built
 * with 2, to the interface it needs. It then checks both the out values and public stub fields
 * such as Lines, Location, SoundFile and Journal. Lines made with new ClientLine() are expected to
 * join the stub's list after its own lines. xUnit builds a fresh stub for each test, so no state
 * carries from one test to the next.
 */
namespace Tests
{
    using System;
    using ClmgrLib;
    using Stubs;
    using Xunit;

    public class ManagerTests
    {
        readonly ClientLineMgr stub = new ClientLineMgr(2);

        static CLMgrLineStates State(IClientLine2 line)
        {
            line.GetState(out var state);
            return state;
        }

        [Fact]
        public void ConnectsAndRegistersUsers()
        {
            IClientLineMgr2 manager = stub;
            // IsServerUp is expected to throw until Init has set a server, and then to return
            // quietly.
            Assert.Throws<ArgumentException>(() => manager.IsServerUp());
            manager.Init("localhost", out var pbx);
            manager.IsServerUp();
            uint maxUsers = 4;
            // The first registered user gets id 1 and the secondary user id 2; returned reports 1
            // user given back, with room for 4 passed in maxUsers.
            manager.RegisterUser("alice", out var user, out var userId, ref maxUsers, out var pbxUser, out var returned);
            manager.RegisterSecondaryUser("bob", "nt", "secret", out _, out var secondId);
            Assert.Equal(1u, userId);
            Assert.Equal(2u, secondId);
            Assert.Equal("alice", pbxUser);
            Assert.Equal(1u, returned);
            // ReInit must hand back the very objects that Init and RegisterUser gave, as
            // Assert.Same checks.
            manager.ReInit(out var samePbx, out var firstUser);
            Assert.Same(pbx, samePbx);
            Assert.Same(user, firstUser);
            manager.ReleaseUser(secondId);
            // Releasing the same id a second time throws, so each id can be released only once.
            Assert.Throws<ArgumentException>(() => manager.ReleaseUser(secondId));
            manager.GetLineManagerType(out var type);
            Assert.Equal(SClLineManagerType.LMTSoftphone, type);
            ((IClientLineMgrEx3)stub).GetLogonInfo(out var server, out var logonUser);
            Assert.Equal("localhost", server);
            Assert.Equal("alice", logonUser);
        }

        [Fact]
        public void CountsGetsAndSelectsLines()
        {
            IClientLineMgr2 manager = stub;
            var created = new ClientLine();
            created.DispHookOff();
            manager.GetLineCount(out var count);
            // Index 2 is the line just created, after the stub's two own lines. That is why the
            // count is 3 and this line reads LSHookOff.
            manager.GetLine(2, out var line);
            Assert.Equal(3, count);
            Assert.Equal(CLMgrLineStates.LSHookOff, State(line));
            manager.GetLine(1, out var second);
            // SelectLine takes both the line and its number; GetSelectedLine must return the same
            // object and 1.
            manager.SelectLine(second, 1);
            manager.GetSelectedLine(out var selected, out var number);
            Assert.Same(second, selected);
            Assert.Equal(1, number);
            Assert.Equal(CLMgrLineStates.LSHookOff, State(second));
            manager.GetCapabilities(out var capabilities);
            Assert.Equal(3, capabilities.m_iLines);
            Assert.Equal(1, capabilities.m_bConference);
            // Indexes run from 0 to count - 1, so 3 is out of range; ThrowsAny also accepts
            // subclasses of ArgumentException.
            Assert.ThrowsAny<ArgumentException>(() => manager.GetLine(3, out _));
        }

        [Fact]
        public void KeepsAudioDevicesAndSoundFiles()
        {
            IClientLineMgr2 manager = stub;
            stub.Location.m_UserRootDirectory = "/home/alice";
            manager.SwitchWaveDevices(0, 1);
            manager.GetWaveDevicesStates(out var micro, out var speaker);
            Assert.Equal(0, micro);
            Assert.Equal(1, speaker);
            // For DLUserRoot the file name is joined to m_UserRootDirectory with a slash:
            // /home/alice and ring.wav give /home/alice/ring.wav.
            manager.PlaySoundFile(SClDataLocations.DLUserRoot, "ring.wav", 1, 2, 80);
            Assert.Equal("/home/alice/ring.wav", stub.SoundFile);
            manager.StopPlaySoundFile();
            Assert.Null(stub.SoundFile);
            var coreAudio = (IClientLineMgrEx13)stub;
            // Core audio config reads as needed (1) until an endpoint level has been set, and as 0
            // after that.
            coreAudio.NeedsCoreAudioApiConfig(out var before);
            manager.SetWaveEndpointLevel(70, 0);
            coreAudio.NeedsCoreAudioApiConfig(out var after);
            Assert.Equal(1, before);
            Assert.Equal(0, after);
        }

        [Fact]
        public void PicksUpGroupCallsAndShowsNameKeyCalls()
        {
            IClientLineMgr2 manager = stub;
            // Picking up with no group call pending throws.
            Assert.Throws<ArgumentException>(() => manager.PickupGroupNotificationCall(1));
            stub.NotifyGroupCall("300", "Sales");
            manager.GetGroupNotificationDetails(out var group);
            Assert.Equal("300", group.m_sPeerNumber);
            manager.PickupGroupNotificationCall(1);
            manager.GetLine(1, out var line);
            line.GetDetails(out var details);
            Assert.Equal(CLMgrLineStates.LSActive, State(line));
            Assert.Equal("Sales", details.m_sPeerName);
            // Name key 3 reads idle before NotifyNamekeyCall and notification after it.
            manager.GetNamekeyState(3, out var idle);
            stub.NotifyNamekeyCall(3, "301", "Bob");
            manager.GetNamekeyState(3, out var waiting);
            Assert.Equal(CLMgrNameKeyStates.NKSIdle, idle);
            Assert.Equal(CLMgrNameKeyStates.NKSNotification, waiting);
        }

        [Fact]
        public void LineCallbackRequestEntersTheCallbackList()
        {
            stub.Contacts["400"] = "Carol";
            var line = new ClientLine();
            line.DispDial("400");
            ((IClientLineEx)line).RequestCallback();
            // Line.RequestCallback passed the manager the dialed number and the name that Dial
            // resolved from Contacts, with onBusy false, and then hung up. So the list holds one
            // requested entry for Carol, and the line is inactive.
            uint max = 10;
            ((IClientLineMgrEx6)stub).GetCallbackList(ref max, out var item, out var returned);
            Assert.Equal(1u, returned);
            Assert.Equal("400", item.m_sPeerNumber);
            Assert.Equal("Carol", item.m_sPeerName);
            Assert.Equal(CLMgrCallbackStates.SPCBSCallbackRequested, item.m_State);
            Assert.Equal(CLMgrLineStates.LSInactive, State((IClientLine2)line));
        }

        [Fact]
        public void FindsContactsAndKeepsTheJournal()
        {
            var contacts = (IClientLineMgrEx9)stub;
            var search = (IClientLineMgrEx12)stub;
            // ShowContact throws when its third argument is 0; with 1 it stores Dave Miller under
            // 500, which ResolveNumber and the searches below then find.
            Assert.Throws<ArgumentException>(() => contacts.ShowContact("500", "Dave Miller", 0, 0));
            contacts.ShowContact("500", "Dave Miller", 1, 0);
            ((IClientLineMgrEx2)stub).ResolveNumber("500", out var name);
            // The name search ignores case, since MILLER matches Dave Miller. Mode 0 looks at
            // names only, so 50 finds nothing, while mode 1 also checks numbers and finds 500.
            search.FulltextSearchInContacts("MILLER", 0, out var byName);
            search.FulltextSearchInContacts("50", 0, out var namesOnly);
            search.FulltextSearchInContacts("50", 1, out var byNumber);
            Assert.Equal("Dave Miller", name);
            Assert.Equal(new[] { "Dave Miller" }, byName);
            Assert.Empty((System.Collections.ArrayList)namesOnly);
            Assert.Equal(new[] { "Dave Miller" }, byNumber);
            // Each CreateJournalEntry call adds one item to the stub's Journal list.
            contacts.CreateJournalEntry("Call", "Dave called", 60, "0.10", new DateTime(2026, 1, 2), 0);
            Assert.Single(stub.Journal);
        }

        [Fact]
        public void ConvertsNumbersToCanonicalAndBack()
        {
            var numbers = (IClientLineMgrEx2)stub;
            stub.Location.m_CountryCode = "49";
            stub.Location.m_AreaCode = "30";
            stub.Location.m_InternationalCallPrefix = "00";
            stub.Location.m_LongDistanceCallPrefix = "0";
            // Each pair holds a dialable form and a canonical form for country 49 and area 30.
            // 1234 has no prefix, so it gets +49 and area 30. 0891234 drops the long-distance 0
            // and gets +49. 0044207 turns the international 00 into +. Mode 1 must give back
            // exactly the input.
            foreach (var pair in new[] { new[] { "1234", "+49301234" }, new[] { "0891234", "+49891234" }, new[] { "0044207", "+44207" } })
            {
                numbers.ConvertNumber(0, pair[0], out var canonical);
                numbers.ConvertNumber(1, canonical, out var dialable);
                Assert.Equal(pair[1], canonical);
                Assert.Equal(pair[0], dialable);
            }
            // A mode of 2 is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => numbers.ConvertNumber(2, "1234", out _));
        }

        [Fact]
        public void JoinsActiveLinesToAConference()
        {
            var conference = (IClientLineMgrEx4)stub;
            // With no conference running, the line is null and the number -1.
            conference.GetConferenceLine(out var none, out var noNumber);
            Assert.Null(none);
            Assert.Equal(-1, noNumber);
            ((IClientLineMgrEx6)stub).SimpleDial("600", 1);
            conference.JoinAllToConference(1);
            conference.ConferenceRunning(out var running);
            conference.GetConferenceLine(out var line, out var number);
            Assert.Equal(1, running);
            Assert.Same(stub.Lines[0], line);
            Assert.Equal(0, number);
            Assert.Equal(CLMgrLineStates.LSConference, stub.Lines[1].State);
        }

        [Fact]
        public void CallsBackOnBusyAndDialsVoicemail()
        {
            var manager = (IClientLineMgrEx6)stub;
            // Picking up before any callback-on-busy request throws.
            Assert.Throws<ArgumentException>(() => manager.PickupCallbackOnBusyNotification(1));
            manager.RequestCallbackOnBusy("700", "Erin");
            manager.GetCallbackOnBusyNotifyDetails(out var notification);
            Assert.Equal("700", notification.m_sPeerNumber);
            manager.PickupCallbackOnBusyNotification(1);
            Assert.Equal("700", stub.Lines[1].PeerNumber);
            uint max = 10;
            manager.GetCallbackList(ref max, out var item, out _);
            Assert.Equal(CLMgrCallbackStates.SPCBSCallbackCompleted, item.m_State);
            // An entry is removed by its request id and its on-busy id together; after that the
            // list returns 0 items.
            manager.DeleteCallbackListItem(item.m_CallbackRequestId, item.m_CallbackOnBusyId);
            manager.GetCallbackList(ref max, out _, out var returned);
            Assert.Equal(0u, returned);
            stub.Location.m_VoiceMailServerName = "800";
            manager.VoicemailRemoteInquiry();
            Assert.Equal("800", stub.Lines[0].PeerNumber);
        }

        [Fact]
        public void PicksUpGroupCallsByReferenceAndNameKeyCalls()
        {
            var manager = (IClientLineMgrEx7)stub;
            stub.NotifyGroupCall("301", "Sales");
            manager.GetGroupNotificationDetailsEx(out var group);
            // The pickup must give the call reference from the notification; any other reference,
            // here one more, throws.
            Assert.Throws<ArgumentException>(() => manager.PickupGroupNotificationCallEx(0, group.m_CallRefNum + 1));
            manager.PickupGroupNotificationCallEx(0, group.m_CallRefNum);
            Assert.Equal("301", stub.Lines[0].PeerNumber);
            stub.NotifyNamekeyCall(2, "302", "Bob");
            manager.GetNotificationCallOnNamekey(2, out var waiting);
            Assert.Equal("302", waiting.m_sPeerNumber);
            manager.PickupNotificationCallFromNamekey(2, 1);
            Assert.Equal("302", stub.Lines[1].PeerNumber);
            // The name-key call is gone once it has been picked up, so a second pickup on key 2
            // throws.
            Assert.Throws<ArgumentException>(() => manager.PickupNotificationCallFromNamekey(2, 1));
        }

        [Fact]
        public void PairsWithACtiPeer()
        {
            var manager = (IClientLineMgrEx6)stub;
            manager.StartCtiPairing(0x7F000002);
            // Pairing state reads 1 after StartCtiPairing and 2 after AcceptCtiPairing. While
            // paired, the manager type is LMTCti, and ReleaseCtiPairing turns it back to
            // LMTSoftphone.
            manager.GetCtiPairingState(out var requested);
            manager.AcceptCtiPairing();
            manager.GetCtiPairingState(out var paired);
            ((IClientLineMgr2)stub).GetLineManagerType(out var type);
            manager.GetCtiPairing(out var own, out var peer, out _);
            Assert.Equal(1u, requested);
            Assert.Equal(2u, paired);
            Assert.Equal(SClLineManagerType.LMTCti, type);
            // The own value is expected as 0x7F000001 and the peer as the value passed to
            // StartCtiPairing.
            Assert.Equal(0x7F000001u, own);
            Assert.Equal(0x7F000002u, peer);
            manager.ReleaseCtiPairing();
            ((IClientLineMgr2)stub).GetLineManagerType(out type);
            Assert.Equal(SClLineManagerType.LMTSoftphone, type);
        }

        [Fact]
        public void ReadsAndAcknowledgesChatMessages()
        {
            var manager = (IClientLineMgrEx6)stub;
            manager.RegisterChatMessageReader(out var reader);
            manager.SendChatMessage(new CLMgrChatMsg { m_sPeer = "bob", m_sText = "hello" });
            // The registered reader receives the sent message, whose m_MsgId is what the
            // acknowledgment needs.
            manager.ReadChatMessage(reader, out var message);
            Assert.Equal("hello", message.m_sText);
            manager.AcknowledgeChatMessage(new CLMgrChatMsgAck { m_ReaderId = reader, m_MsgId = message.m_MsgId });
            // Once the message is acknowledged, the reader has nothing left and reading throws; a
            // reader id that was never registered throws too.
            Assert.Throws<ArgumentException>(() => manager.ReadChatMessage(reader, out _));
            Assert.Throws<ArgumentException>(() => manager.ReadChatMessage(reader + 1, out _));
        }

        [Fact]
        public void KeepsSkinStates()
        {
            var skin = (IClientLineMgrEx5)stub;
            ((IClientLineMgrEx6)stub).WantSkinActionAreaStates(out var wants);
            // WantSkinActionAreaStates reads 1. Each action area state is stored under the pair of
            // its first two arguments, so (1, 2) maps to 3, and info details are stored under
            // their index.
            skin.SkinSetActionAreaState(1, 2, 3);
            skin.SkinSetInfoDetail(0, "Busy");
            Assert.Equal(1, wants);
            Assert.Equal(3u, stub.ActionAreaStates[Tuple.Create(1u, 2u)]);
            Assert.Equal("Busy", stub.InfoDetails[0]);
        }
    }
}
