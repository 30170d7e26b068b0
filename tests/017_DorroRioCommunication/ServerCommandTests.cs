using System;
using System.IO;
using DorroRio.Communication;
using EcfDatabaseServer;
using Xunit;

namespace Proofs.Tests.DorroRioCommunication
{
    /// <summary>Server calls beyond plain commands against the database server stand-in.</summary>
    [Collection("EcfServer")]
    public class ServerCommandTests
    {
        [Fact]
        public void BrokerAndLegacyTokens_AreReadByTheirDataMemberNames()
        {
            using (EcfServer server = ConnectionTests.StartServer())
            {
                Connection connection = ConnectionTests.Connect(server);
                BrokerCacheData broker = Authentication.ValidateBrokerToken(connection, "BROKER-TOKEN-1", null, LoginClientType.Unknown, "WEB1");
                Assert.Equal(4102358400L, broker.Expiration);
                Assert.StartsWith("DOCTOR1:", broker.Token);
                Assert.Equal("Expiration", DorroRio.Serialization.SerializableTypeInfo.GetTypeInfo(broker).GetProperty("expiration").Name);
                Assert.True(Authentication.ValidateLegacyToken(connection, "", null, LoginClientType.Unknown, "WEB1", "user", 0, PerimeterAuthState.None, "127.0.0.1").ShouldTryBroker);
                Assert.Throws<EcfCommandException>(() => Authentication.ValidateBrokerToken(connection, "FORGED", null, LoginClientType.Unknown, "WEB1"));
            }
        }

        [Fact]
        public void CanonicalizeSAMLToken_KeepsTheAssertionsSignedInfoInASignedResponse()
        {
            const string ds = "xmlns:ds='http://www.w3.org/2000/09/xmldsig#'";
            string token = "<samlp:Response xmlns:samlp='urn:oasis:names:tc:SAML:2.0:protocol' ID='r1'>" +
                "<ds:Signature " + ds + "><ds:SignedInfo><ds:Reference URI='#r1'/></ds:SignedInfo><ds:SignatureValue>R</ds:SignatureValue></ds:Signature>" +
                "<saml:Assertion xmlns:saml='urn:oasis:names:tc:SAML:2.0:assertion' ID='a1'>" +
                "<ds:Signature " + ds + "><ds:SignedInfo><ds:Reference URI='#a1'/></ds:SignedInfo><ds:SignatureValue>A</ds:SignatureValue></ds:Signature>" +
                "</saml:Assertion></samlp:Response>";
            string canonical = Authentication.CanonicalizeSAMLToken(token);
            Assert.Contains("<ds:SignedInfo xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\"><ds:Reference URI=\"#a1\"></ds:Reference></ds:SignedInfo>", canonical);
        }

        [Fact]
        public void BeginExecute_ReportsASucceededCommandOnce_EvenWhenTheHandlerThrows()
        {
            using (EcfServer server = ConnectionTests.StartServer())
            {
                var command = new Command("DorroRio.Control.CheckPause", ConnectionTests.Connect(server), typeof(CommandValue<string>));
                var reports = new System.Collections.Concurrent.BlockingCollection<AsyncExecuteCompletedEventArgs>();
                command.BeginExecute((sender, e) => { reports.Add(e); throw new InvalidOperationException("handler"); }, -1);
                Assert.True(reports.TryTake(out AsyncExecuteCompletedEventArgs first, 10000));
                Assert.False(first.ExceptionOccurred);
                Assert.False(reports.TryTake(out _, 1000));
                Assert.Equal(CommandState.Succeeded, command.State);
            }
        }

        [Fact]
        public void RpcAndBulkRpc_RunTheServersRoutines_AnEmptyEncryptedValueKeepsTheSession()
        {
            using (EcfServer server = ConnectionTests.StartServer())
            {
                Connection connection = ConnectionTests.Connect(server);
                Assert.StartsWith("No background user", Assert.Throws<EcfCommandException>(() => connection.SetBackgroundUser("PROOFS", "")).Reason);
                connection.Rpc("s x=2 w x+1,\"|\",$G(^ZPROOFS(\"user\",\"DOCTOR1\"))", -1, out string result);
                Assert.Equal("3|Doctor One", result);
                connection.BuildSecureBulkRpc("d SETNAME^ZPROOFS()", out result, "NURSE1", "Nurse One");
                connection.BuildBulkRpc("d NAME^ZPROOFS()", out result, "NURSE1");
                Assert.Equal("Nurse One", result);
                Assert.StartsWith("<NOROUTINE>", Assert.Throws<EcfCommandException>(() => connection.TxRpc(1, "X", out result)).Reason);
                Assert.Equal(ConnectionState.Open, connection.State);
            }
        }

        [Fact]
        public void GroupExecute_AResponseThatCannotBeCreated_LeavesTheGroupFailedAndDisposable()
        {
            using (EcfServer server = ConnectionTests.StartServer())
            {
                var group = new CommandGroup(ConnectionTests.Connect(server));
                Command command = group.AddCommand("DorroRio.Control.CheckPause", typeof(string));
                Assert.ThrowsAny<MissingMethodException>(() => group.Execute());
                Assert.Equal(CommandGroupState.OneFailed, group.State);
                Assert.Same(command, group.FailedCommand);
                group.Dispose();
            }
        }

        [Fact]
        public void GroupedCommands_AnswerEachCommand_PauseStateFollowsThePlannedWindow()
        {
            DataSet data = DataSet.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
            data.Pause = new DataSet.PauseWindow { Start = DateTime.UtcNow.AddMinutes(-1), End = DateTime.UtcNow.AddMinutes(1), Steps = 4, Message = "Upgrade" };
            using (var server = new EcfServer(data))
            {
                server.Start(0);
                Connection connection = ConnectionTests.Connect(server);
                var group = new CommandGroup(connection);
                Command pause = group.AddCommand("DorroRio.Control.CheckPause", typeof(CommandValue<string>));
                var login = new Command<SetBackgroundUserRequest, LoginResult>("DorroRio.Control.SetBackgroundUser", connection) { Request = new SetBackgroundUserRequest { Application = "PROOFS", Module = "MONITOR" } };
                group.AddCommand(login);
                group.Execute();
                Assert.StartsWith("NO^2^4^", ((CommandValue<string>)pause.Response).Value);
                Assert.Equal("Monitor Service", login.Response.UserName);

                EnvironmentPauseStatus status = connection.GetEnvironmentPauseStatus();
                Assert.True(status.IsPaused);
                Assert.Equal(4, status.StepsTotal);
                data.Pause = null;
                Assert.False(connection.GetEnvironmentPauseStatus().IsPaused);
            }
        }
    }
}
