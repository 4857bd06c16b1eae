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
            Assert.Throws<ArgumentException>(() => manager.IsServerUp());
            manager.Init("localhost", out var pbx);
            manager.IsServerUp();
            uint maxUsers = 4;
            manager.RegisterUser("alice", out var user, out var userId, ref maxUsers, out var pbxUser, out var returned);
            manager.RegisterSecondaryUser("bob", "nt", "secret", out _, out var secondId);
            Assert.Equal(1u, userId);
            Assert.Equal(2u, secondId);
            Assert.Equal("alice", pbxUser);
            Assert.Equal(1u, returned);
            manager.ReInit(out var samePbx, out var firstUser);
            Assert.Same(pbx, samePbx);
            Assert.Same(user, firstUser);
            manager.ReleaseUser(secondId);
            Assert.Throws<ArgumentException>(() => manager.ReleaseUser(secondId));
            manager.GetLineManagerType(out var type);
            Assert.Equal(SClLineManagerType.LMTSoftphone, type);
        }

        [Fact]
        public void CountsGetsAndSelectsLines()
        {
            IClientLineMgr2 manager = stub;
            var created = new ClientLine();
            created.DispHookOff();
            manager.GetLineCount(out var count);
            manager.GetLine(2, out var line);
            Assert.Equal(3, count);
            Assert.Equal(CLMgrLineStates.LSHookOff, State(line));
            manager.GetLine(1, out var second);
            manager.SelectLine(second, 1);
            manager.GetSelectedLine(out var selected, out var number);
            Assert.Same(second, selected);
            Assert.Equal(1, number);
            Assert.Equal(CLMgrLineStates.LSHookOff, State(second));
            manager.GetCapabilites(out var capabilities);
            Assert.Equal(3, capabilities.m_iLines);
            Assert.Equal(1, capabilities.m_bConference);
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
            manager.PlaySoundFile(SClDataLocations.DLUserRoot, "ring.wav", 1, 2, 80);
            Assert.Equal("/home/alice/ring.wav", stub.SoundFile);
            manager.StopPlaySoundFile();
            Assert.Null(stub.SoundFile);
        }

        [Fact]
        public void PicksUpGroupCallsAndShowsNameKeyCalls()
        {
            IClientLineMgr2 manager = stub;
            Assert.Throws<ArgumentException>(() => manager.PickupGroupNotificationCall(1));
            stub.NotifyGroupCall("300", "Sales");
            manager.GetGroupNotificationDetails(out var group);
            Assert.Equal("300", group.m_sPeerNumber);
            manager.PickupGroupNotificationCall(1);
            manager.GetLine(1, out var line);
            line.GetDetails(out var details);
            Assert.Equal(CLMgrLineStates.LSActive, State(line));
            Assert.Equal("Sales", details.m_sPeerName);
            manager.GetNamekeyState(3, out var idle);
            stub.NotifyNamekeyCall(3, "301", "Bob");
            manager.GetNamekeyState(3, out var waiting);
            Assert.Equal(CLMgrNameKeyStates.NKSIdle, idle);
            Assert.Equal(CLMgrNameKeyStates.NKSNotification, waiting);
        }
    }
}
