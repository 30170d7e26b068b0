using System;
using DorroRio.Communication;
using DorroRio.Context;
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
    }
}
