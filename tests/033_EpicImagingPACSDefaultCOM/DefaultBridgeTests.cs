using System;
using DesktopClient;
using EpicRISPACSInterfaces;
using Xunit;

namespace Proofs.Tests.PACSDefaultCOM
{
    /// <summary>
    /// 033's Bridge called through IEpicRIS as its COM client does; it binds to the client's RIS/PACS link of the
    /// installed version (the link a stand-in, registered under its versioned ProgID).
    /// </summary>
    [Collection("Registry")]
    public class DefaultBridgeTests
    {
        [Fact]
        public void ForwardsToTheLinkOfTheInstalledVersion()
        {
            using (ComHost.Register("ERISPACSLink103.RISPACSDefaultBridge", typeof(RISLink)))
            using (ComHost.Install("MSWord103", "/opt/client"))
            {
                var bridge = new Epic.Imaging.PACS.DefaultCOM.Bridge();
                GC.SuppressFinalize(bridge);   // its finalizer releases a COM object; the stand-in is none
                IEpicRIS ris = bridge;
                string user = "RAD", password = "pw", response = ris.AuthRequest();
                Assert.True(ris.Login(ref user, ref password, ref response));
                string patient = "Z1", study = "ACC1";
                ris.OpenPatient(ref patient);
                ris.OpenStudy(ref study);
                Assert.Equal("ACC1", ris.GetOpenStudies());
                Assert.Equal("10.3", ris.Version());
            }
        }

        [Fact]
        public void AnswersEmptyWithoutAnInstalledVersion()
        {
            var bridge = new Epic.Imaging.PACS.DefaultCOM.Bridge();
            IEpicRIS ris = bridge;
            string user = "RAD", password = "pw", response = "";
            Assert.False(ris.Login(ref user, ref password, ref response));
            Assert.Equal("", ris.GetOpenStudies());
        }
    }
}
