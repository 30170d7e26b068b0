using System;
using System.IO;
using DorroRio.Communication;
using DorroRio.Communication.Configuration;
using EcfDatabaseServer;
using Xunit;

namespace Proofs.Tests.DorroRioCommunication
{
    [Collection("EcfServer")]
    public class ConnectionTests
    {
        internal static EcfServer StartServer()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            var server = new EcfServer(DataSet.Load(data));
            server.Start(0);
            return server;
        }

        /// <summary>The settings that point the client at the stand-in: AppConnection.config and an environment file.</summary>
        internal static Connection Connect(EcfServer server, string fixedKey = null)
        {
            string dir = ProgramRunner.TempFolder("ecf" + server.Port);
            File.WriteAllText(Path.Combine(dir, "AppConnection.config"),
                "<ApplicationConnectionConfiguration xmlns='http://EpicSystems.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig'/>");
            File.WriteAllText(Path.Combine(dir, "PROOFS.env.config"),
                "<EnvironmentConfiguration xmlns='http://epicsystems.com/schemas/Foundations/2007-04/ECF/EnvConfig'><LogicalEnvironments>" +
                "<LogicalEnvironment Id='PROOFS'><Connections><Connection><Hostname>127.0.0.1</Hostname><Port>" + server.Port +
                "</Port>" + (fixedKey == null ? "" : "<FixedKey>" + fixedKey + "</FixedKey>") + "</Connection></Connections></LogicalEnvironment></LogicalEnvironments></EnvironmentConfiguration>");
            EnvironmentConfiguration.Load(Path.Combine(dir, "AppConnection.config"));
            return Connection.Create("PROOFS", ConnectionTypes.Primary);
        }

        [Fact]
        public void Connect_ExchangesKeysAndRunsCommands_ServerErrorAndLostConnectionSurface()
        {
            using (EcfServer server = StartServer())
            {
                Connection connection = Connect(server), spare = Connect(server);
                Assert.Equal(ConnectionState.Open, connection.State);
                Assert.Equal("UP", ConnectionManager.Create("PROOFS", CacheLicensingModel.Basic).CheckServerStatus(ConnectionTypes.Primary));

                LoginResult login = connection.SetBackgroundUser("PROOFS", "MONITOR");
                Assert.Equal(LoginStatus.Success, login.Result);
                Assert.Equal("Monitor Service", login.UserName);
                Assert.Equal("MONITOR1", connection.UserId);

                var failure = Assert.Throws<EcfCommandException>(() => connection.SetBackgroundUser("PROOFS", "NONE"));
                Assert.StartsWith("No background user", failure.Reason);
                Assert.Equal("DorroRio.Control.SetBackgroundUser", failure.CommandName);

                server.Stop();
                Assert.Throws<EcfConnectionException>(() => spare.SetBackgroundUser("PROOFS", "MONITOR"));
                Assert.Equal(ConnectionState.Broken, spare.State);
            }
        }

        [Fact]
        public void CheckServerStatus_AnswersEachFunctionalTypeForItself()
        {
            using (EcfServer server = StartServer())
            {
                Connect(server);
                using (ConnectionManager manager = ConnectionManager.Create("PROOFS", CacheLicensingModel.Basic))
                {
                    Assert.Equal("UP", manager.CheckServerStatus(ConnectionTypes.Primary));
                    Assert.Equal("FUNCTIONAL-TYPE-NOT-DEFINED-IN-LOGICAL-ENVIRONMENT: Reporting", manager.CheckServerStatus("Reporting"));
                }
            }
        }

        [Fact]
        public void Parse_KeepsTheEncodingItNames()
        {
            ClientInfo info = ClientInfo.Parse("ServerHostName: db01\nServerPort: 7000\nSharedConnectionSessionId: S1\nWorkstationId: W1\n" +
                "ConnectionInstant: 1\nEncryptionKey: K\nEncodingName: utf-8", "", false);
            Assert.Equal("utf-8", info.EncodingName);
        }

        [Fact]
        public void ToStringAndParse_KeepADottedUserId()
        {
            ClientInfo info = ClientInfo.Parse("ServerHostName: db01\nServerPort: 7000\nSharedConnectionSessionId: S1\nWorkstationId: W1\n" +
                "ConnectionInstant: 1\nEncryptionKey: K\nLoggedInUserId: a.b", "", false);
            Assert.Equal("a b", info.LoggedInUserId);
            typeof(ClientInfo).GetProperty("LoggedInUserId").SetValue(info, "j.smith");
            Assert.Equal("j.smith", ClientInfo.Parse(info.ToString(), "", false).LoggedInUserId);
        }

        [Fact]
        public void Connect_RefusesAnApplicationWithoutTheEnvironmentsFixedKey()
        {
            using (EcfServer server = StartServer())
            {
                var refused = Assert.Throws<EcfConnectionException>(() => Connect(server, "ANOTHER_KEY"));
                Assert.Equal("15131", refused.InnerException.Data["ExceptionReason"]);
                Assert.Contains("connect to the server \"127.0.0.1:" + server.Port + "\".", refused.Message);
            }
        }
    }
}
