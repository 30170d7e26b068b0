using System;
using DesktopClient;
using Xunit;

namespace Proofs.Tests.PACSiSite
{
    /// <summary>
    /// 034's Bridge called as the iSite viewer's script host does; it binds late to the client's iSite link of
    /// the installed version (a stand-in, registered under its versioned ProgID).
    /// </summary>
    [Collection("Registry")]
    public class ISiteBridgeTests
    {
        [Fact]
        public void ForwardsViewerCallsToTheLinkOfTheInstalledVersion()
        {
            using (ComHost.Register("ERISPACSiSiteAdv103.RISPACSiSiteRadAdv", typeof(ISiteLink)))
            using (ComHost.Install("Wisdom_New103", "/opt/client"))
            {
                var bridge = new Epic.Imaging.PACS.iSite.Bridge();
                GC.SuppressFinalize(bridge);   // its finalizer releases a COM object; the stand-in is none
                Assert.True(bridge.Initialize(new object()));
                Assert.True(bridge.LoginRIS(true));
                object accession = "ACC1", exam = "E1";
                Assert.Equal("Purge", bridge.DoAction("Purge", ref accession, ref exam));
                bridge.EventShelfLoaded("0", "PIN");   // forwarded; nothing comes back
            }
        }

        [Fact]
        public void ReportsItselfSafeForScriptingAndFailsQuietlyWithoutALink()
        {
            var bridge = new Epic.Imaging.PACS.iSite.Bridge();
            var safety = (Epic.Imaging.PACS.iSite.IObjectSafety)bridge;
            Guid iid = Guid.Empty;
            Assert.Equal(0, safety.GetInterfaceSafetyOptions(ref iid, out int supported, out int enabled));
            Assert.Equal(3, supported);
            Assert.Equal(3, enabled);
            Assert.False(bridge.Initialize(new object()));
            object a = null, b = null;
            Assert.Null(bridge.DoAction("Purge", ref a, ref b));
        }
    }
}
