using DesktopClient;
using DorroRio.EDManager;
using DorroRio.EDManager.Exceptions;
using System.Linq;
using Xunit;

namespace Proofs.Tests.EDManager
{
    /// <summary>
    /// 021's EDManager driving a desktop session: its COM component (the client's EDManager wrapper, a stand-in
    /// here) is handed to it as its constructor would after activation, and calls back on its event sink.
    /// </summary>
    public class EDManagerTests
    {
        static (DorroRio.EDManager.EDManager, EDManagerWrapper) Connect()
        {
            var client = new EDManagerWrapper();
            var edm = ComHost.Activated<DorroRio.EDManager.EDManager>(("_EDManager", client), ("_componentIdentifier", "Tests"));
            Assert.True(client.Initialize(edm));
            return (edm, client);
        }

        [Fact]
        public void LoadsLogsInAndSecuresTheDesktopWithItsEvents()
        {
            var (edm, client) = Connect();
            string loggedIn = null;
            edm.LoggedInEvent += (sender, userID) => loggedIn = userID;
            LockdownType? locked = null;
            edm.LockedEvent += (sender, type) => locked = type;
            Assert.Empty(client.Functions);   // not loaded: the feature uses wait

            Assert.True(edm.LoadDesktop("env=TST"));
            Assert.Equal(new[] { "LogFeatureUse 14441", "LogFeatureUse 14444" }, client.Functions.OrderBy(f => f));
            Assert.Equal(LoginScreenType.BaseLogin, edm.LoginScreenActive());

            Assert.True(edm.Login("DOC", "pw", out int result, out string description, runSynchronous: true));
            Assert.Equal("DOC", loggedIn);
            Assert.Equal("DOC", edm.UserID());

            Assert.True(edm.SilentSecure(out bool alreadyLocked));
            Assert.False(alreadyLocked);
            Assert.Equal(LockdownType.Secure, locked);
            Assert.True(edm.Locked());
        }

        [Fact]
        public void ALoggingInHandlerVetoesTheLogin()
        {
            var (edm, client) = Connect();
            edm.LoggingInEvent += (DorroRio.EDManager.EDManager sender, string userID, string current, out bool cancel, out string message) =>
            {
                cancel = userID == "GUEST";
                message = "no guests";
            };
            edm.LoadDesktop("");
            Assert.False(edm.Login("GUEST", "pw", out int result, out string description, runSynchronous: true));
            Assert.Equal("no guests", description);
            Assert.Equal("", edm.UserID());
        }

        [Fact]
        public void LoginScreenErrorsBecomeTheirExceptions()
        {
            var (edm, client) = Connect();
            edm.LoadDesktop("");
            Assert.Throws<EDManagerLoginInvalidScreenNotLoginContextException>(() => edm.SetLoginContextScreenValue("DEP", "10"));
            Assert.True(edm.Login("DOC", "pw"));   // context selection delayed: the login context screen shows
            Assert.Throws<EDManagerLoginMissingLoginContextException>(() => edm.AcceptCurrentSecondaryLoginScreen());
            Assert.Throws<EDManagerLoginInvalidMnemonicException>(() => edm.SetLoginContextScreenValue("XYZ", "1"));
            Assert.True(edm.SetLoginContextScreenValue("DEP", "10"));
            Assert.True(edm.AcceptCurrentSecondaryLoginScreen());
            Assert.Equal("DOC", edm.UserID());
        }
    }
}
