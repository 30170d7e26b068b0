using System;
using System.Security.Cryptography;
using System.Text;
using DorroRio.Communication;
using DorroRio.Communication.Security;
using DorroRio.Context;
using DorroRio.Context.Host;
using EcfDatabaseServer;
using Proofs.Tests.DorroRioCommunication;
using Xunit;

namespace Proofs.Tests.DorroRioContext
{
    [Collection("EcfServer")]
    public class ContextTests
    {
        private sealed class Session : IEpicContext, IEpicContextProvider
        {
            public Connection Connection { get; set; }
            public Connection PooledConnection => Connection;
            public TerminalServicesMode TerminalServicesMode => TerminalServicesMode.None;
            public User User => null;
            public T GetShell<T>() where T : IShellContext => default(T);
            public DateTime GetDatabaseTime() => DateTime.Now;
            public DateTime GetDatabaseTimeUTC() => DateTime.UtcNow;
            public AuthenticationResult GetAuthenticationResult() => null;
            public IEpicContext GetContext() => this;
        }

        [Fact]
        public void CommandExecutor_RunsCommandsOnTheRegisteredContextsConnection()
        {
            using (EcfServer server = ConnectionTests.StartServer())
            {
                var session = new Session { Connection = ConnectionTests.Connect(server) };
                EpicContext.RegisterProvider(session);
                try
                {
                    Assert.Throws<InvalidOperationException>(() => EpicContext.RegisterProvider(session));
                    LoginResult result = new CommandExecutor().ExecuteCommand<SetBackgroundUserRequest, LoginResult>(
                        "DorroRio.Control.SetBackgroundUser", new SetBackgroundUserRequest { Application = "PROOFS", Module = "MONITOR" });
                    Assert.Equal("MONITOR1", result.UserCode);
                    Assert.False(new CommandExecutor().IsInternalEnvironment);
                }
                finally
                {
                    EpicContext.UnregisterProvider();
                }

                Assert.Throws<InvalidOperationException>(() => EpicContext.Current);
            }
        }

        [Fact]
        public void HyperdriveHandshake_VerifiesTheRegisteredClientsSignatureOnce()
        {
            using (EcfServer server = ConnectionTests.StartServer())
            using (RSA key = RSA.Create())
            {
                var session = new Session { Connection = ConnectionTests.Connect(server) };
                string guid = Guid.NewGuid().ToString();
                new EkiMethodsWrapper(session.Connection).BulkRegisterClients(new[] { new BulkRegisterInfo { ClientGuid = guid, PublicKey = OperationalDatabase.KeyTests.Pem(key), AppMnemonics = new string[0] } });
                string B(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
                string signed = B("{\"alg\":\"RS256\"}") + "." + B("{\"iss\":\"" + guid + "\",\"n\":\"N1\",\"iat\":\"" + DateTime.UtcNow.ToString("o") + "\",\"ver\":5}");
                string token = signed + "." + B(Convert.ToBase64String(key.SignData(Encoding.ASCII.GetBytes(signed), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)));
                EpicContext.RegisterProvider(session);
                try
                {
                    var handshaker = new HyperdriveHandshaker();
                    HandshakeResponse response = handshaker.ValidateInput<HandshakeResponse>(token, "info", "P1", "S1", "WS9", true, HyperdriveRecognitionOverrideRequestLevel.RequestRecognition);
                    Assert.True(response.IsKnownByDatabase);
                    Assert.Equal(new object[] { 2, "WS9", true, 32 }, new object[] { response.Version, response.WorkstationId, response.CanOverrideRecognition, response.SessionKey.Length });
                    response = handshaker.ValidateInput<HandshakeResponse>(token, "info", "P1", "S1", "WS9", true, HyperdriveRecognitionOverrideRequestLevel.RequestRecognition);
                    Assert.Null(response.SessionKey);
                    Assert.Contains("nonce was already used", response.VerificationMessage);
                }
                finally
                {
                    EpicContext.UnregisterProvider();
                }
            }
        }
    }
}
