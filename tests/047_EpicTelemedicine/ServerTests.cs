using System;
using System.IO;
using DorroRio.Communication;
using Epic.ServiceModel;
using Epic.Telemedicine;
using EcfDatabaseServer;
using Proofs.Tests.DorroRioCommunication;
using VideoPortal;
using Xunit;

namespace Proofs.Tests.EpicTelemedicine
{
    /// <summary>047's Services against the database server stand-in (and the video portal stand-in).</summary>
    [Collection("EcfServer")]
    public class ServerTests
    {
        [Fact]
        public void EachRequestOfACallGetsAConnectionOfItsOwn()
        {
            using (EcfServer server = ConnectionTests.StartServer())
            {
                ConnectionTests.Connect(server);
                var context = new InterconnectContext { Connections = ConnectionManager.CreatePooled("PROOFS", CacheLicensingModel.Basic) };
                var services = new Services();
                InitializeResponse visit = services.Initialize(new InitializeRequest { Csn = "CSN43", PatientID = "Z300", UserRole = UserRole.RemoteProvider, Context = ClientContext.Hyperspace }, context);
                Assert.Equal((int)CallStatus.Success, visit.Status);
                for (int i = 0; i < 2; i++)
                {
                    var streaming = new SetStreamingStatusRequest { Csn = "CSN43", VideoVisitKey = visit.VideoVisitKey, StreamingStatus = ControlSignals.PauseVideo, UserRole = UserRole.RemoteProvider };
                    Assert.Equal(CallStatus.Success, services.SetStreamingStatus(streaming, context).Status);
                }
            }
        }

        [Fact]
        public void VisitStatusCallsHandTheirConnectionsBackToThePool()
        {
            using (EcfServer server = ConnectionTests.StartServer())
            {
                ConnectionTests.Connect(server);
                var manager = ConnectionManager.CreatePooled("PROOFS", CacheLicensingModel.Basic);
                InterconnectContext.Current = new InterconnectContext { Connections = manager };
                try
                {
                    for (int i = 0; i < 3; i++)
                    {
                        Assert.True(new Services().GetVisitStatus(new GetVisitStatusRequest { CSN = "CSN42" }).Exists);
                    }
                    Assert.Equal(0, manager.GetUsedConnectionCount("Primary"));
                }
                finally
                {
                    InterconnectContext.Current = null;
                }
            }
        }

        [Fact]
        public void VisitIsStartedJoinedAndQueuedOnTheServer_AnUnknownVisitIsRefused()
        {
            DataSet data = DataSet.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
            using (var server = new EcfServer(data))
            using (var portal = new PortalServer("epicadmin", "secret"))
            {
                server.Start(0);
                portal.Start(0);
                data.Telemedicine.Devices["VIDYO1"]["portalAddress"] = portal.Address;
                ConnectionTests.Connect(server);
                var manager = ConnectionManager.CreatePooled("PROOFS", CacheLicensingModel.Basic);
                manager.SetBackgroundUser("MYCHART", "VIDEOVISIT");
                var context = new InterconnectContext { Connections = manager };
                var services = new Services();

                InitializeResponse visit = services.Initialize(new InitializeRequest { Csn = "CSN42", PatientID = "Z100", UserRole = UserRole.RemoteProvider, Context = ClientContext.Hyperspace }, context);
                Assert.Equal("Doctor, One", visit.Provider.Name);
                Assert.Equal(new[] { "EPIC_CSN42_ROOM" }, portal.RoomNames);
                var join = new SetConnectionStatusRequest { Csn = "CSN42", VideoVisitKey = visit.VideoVisitKey, ConnectionStatus = ConnectionStatus.Join, UserRole = UserRole.RemoteProvider, Context = ClientContext.Hyperspace };
                Assert.Equal(CallStatus.Success, services.SetConnectionStatus(join, context).Status);
                Assert.Equal("TESTZ100", services.InitializeTest(new InitializeTestRequest { PatientID = "Z100", VisitTypeId = "VT1", Context = ClientContext.Hyperspace }, context).Device.ConferenceID);

                InterconnectContext.Current = context;
                try
                {
                    Assert.True(services.GetProviderStatus(new GetProviderStatusRequest { CSN = "CSN42" }).IsProviderConnected);
                    Assert.True(services.GetVisitStatus(new GetVisitStatusRequest { CSN = "CSN42" }).IsActive);
                    Assert.Equal("anna@example.org", services.GetNotificationOptions().EmailAddress);
                    Assert.NotNull(services.SetNotificationChoice(new SetNotificationChoiceRequest { SendSMS = true, PhoneNumber = "" }).Error);
                    Assert.StartsWith("OD", services.EnqueuePatient(new EnqueuePatientRequest { RfvId = "RFV1", Comments = "cough" }).CSN);
                    Assert.True(services.GetUpcomingTelemedicineAppointments().IsPatientInQueue);
                }
                finally
                {
                    InterconnectContext.Current = null;
                }

                Assert.Equal((int)ErrorType.TelemedError, services.Initialize(new InitializeRequest { Csn = "NONE", UserRole = UserRole.RemoteProvider, Context = ClientContext.Hyperspace }, context).Error.ErrorID);
            }
        }
    }
}
