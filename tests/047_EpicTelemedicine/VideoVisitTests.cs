using System.Collections.Generic;
using Epic.Telemedicine;
using Epic.Telemedicine.Model;
using Epic.Telemedicine.Vidyo;
using VideoPortal;
using Xunit;
using VidyoServices = Epic.Telemedicine.Vidyo.Services;

namespace Proofs.Tests.EpicTelemedicine
{
    public class VideoVisitTests
    {
        private static Device Account(PortalServer portal, string user, string password)
        {
            return new Device { PortalAddress = portal.Address, Username = user, Password = password, Owner = "epicadmin", Group = "Default", Extension = "77" };
        }

        [Fact]
        public void Visit_IsCreatedLookedUpJoinedAndEnded_WrongPinRefused()
        {
            using (var portal = new PortalServer("epicadmin", "secret"))
            {
                portal.Start(0);
                var admin = new PortalServices { Device = Account(portal, "epicadmin", "secret") };
                var services = new VidyoServices();

                InitializeResponse visit = services.Connect(admin, "1001", "Dr Smith", "CSN42", UserIDType.EMP, false);
                Assert.Equal(TeleServiceCallStatus.Success, visit.Status);
                Room room = visit.Vendor.Room;
                Member member = visit.Vendor.Member;
                Assert.Equal(new[] { "EPIC_CSN42_ROOM" }, portal.RoomNames);
                Assert.Equal(new[] { member.Username }, portal.MemberNames);
                Assert.False(room.IsOccupied);

                // The member joins the room with its own credentials; a wrong PIN is refused.
                var provider = new PortalServices { Device = Account(portal, member.Username, member.Password) };
                Assert.False(services.JoinConference(provider, room.RoomID.ToString(), "0000000000"));
                Assert.True(services.JoinConference(provider, room.RoomID.ToString(), room.RoomPin));
                Assert.True(admin.GetRoom("CSN42", out room) && room.IsOccupied);
                Participant participant;
                Assert.True(services.GetParticipant(admin, room.RoomID.ToString(), member.Extension, out participant));
                Assert.Equal("Dr Smith", participant.Name);

                // While the call runs, hanging up leaves member and room in place.
                Assert.False(services.HangupImplicit(admin, "CSN42", "1001", UserIDType.EMP));
                Assert.Single(portal.RoomNames);

                Assert.True(services.LeaveConference(admin, room.RoomID.ToString(), participant.ParticipantID));
                Assert.True(services.HangupExplicit(admin, "CSN42", room.RoomID, "1001", member.MemberID, UserIDType.EMP, false));
                Assert.Empty(portal.RoomNames);
                Assert.Empty(portal.MemberNames);
            }
        }

        [Fact]
        public void Connect_WrongPortalAccount_FailsWithMemberError()
        {
            using (var portal = new PortalServer("epicadmin", "secret"))
            {
                portal.Start(0);
                var services = new VidyoServices();
                InitializeResponse visit = services.Connect(new PortalServices { Device = Account(portal, "epicadmin", "wrong") }, "1001", "Dr Smith", "CSN42", UserIDType.EMP, false);
                Assert.Equal(TeleServiceCallStatus.Fail, visit.Status);
                Assert.Equal((int)ErrorType.MemberError, visit.Error.ErrorID);
                Assert.Empty(portal.MemberNames);
            }
        }

        [Fact]
        public void Connect_IncrementUser_TakesNextFreeNumberedMember()
        {
            using (var portal = new PortalServer("epicadmin", "secret"))
            {
                portal.Start(0);
                var admin = new PortalServices { Device = Account(portal, "epicadmin", "secret") };
                var services = new VidyoServices();
                InitializeResponse first = services.Connect(admin, "OPS", "Monitor", "CSN7", UserIDType.Monitor, true);
                InitializeResponse second = services.Connect(admin, "OPS", "Monitor", "CSN7", UserIDType.Monitor, true);
                Assert.Equal("EPIC_2OPS1_USER", first.Vendor.Member.Username);
                Assert.Equal("EPIC_2OPS2_USER", second.Vendor.Member.Username);
                Assert.Equal(first.Vendor.Room.RoomID, second.Vendor.Room.RoomID);
            }
        }

        [Fact]
        public void HardEndpoint_JoinsOnceAndIsDisconnected()
        {
            using (var portal = new PortalServer("epicadmin", "secret"))
            {
                portal.Start(0);
                Device config = Account(portal, "epicadmin", "secret");
                var services = new VidyoServices();
                services.Connect(new PortalServices { Device = config }, "1001", "Dr Smith", "CSN42", UserIDType.EMP, false);
                Member cart;
                Assert.True(new PortalServices { Device = config }.AddMember("CART1", "Cart 1", "pw", out cart));
                Device endpoint = Account(portal, cart.Username, "pw");
                endpoint.ConferenceID = "CSN42";
                endpoint.Extension = cart.Extension;

                Assert.True(services.ConnectVidyoHardEndpoint(endpoint, config));
                Assert.True(services.ConnectVidyoHardEndpoint(endpoint, config));
                Assert.Equal(new[] { "Cart 1" }, portal.Participants("EPIC_CSN42_ROOM"));
                Assert.True(services.DisconnectVidyoHardEndpoint(endpoint, config));
                Assert.Empty(portal.Participants("EPIC_CSN42_ROOM"));
                Assert.False(services.DisconnectVidyoHardEndpoint(endpoint, config));
            }
        }

        [Fact]
        public void IsAllowedStatus_LaterStatusesNeedCrossOrgVersion11()
        {
            Assert.True(TelemedUtils.IsAllowedStatus((int)ParticipantStatusType.InWaitingRoom, 1.0f));
            Assert.False(TelemedUtils.IsAllowedStatus((int)ParticipantStatusType.NoShow, 1.0f));
            Assert.True(TelemedUtils.IsAllowedStatus((int)ParticipantStatusType.VirtualVisitComplete, 1.1f));
            Assert.False(TelemedUtils.IsAllowedStatus(99, 2.0f));
        }
    }
}
