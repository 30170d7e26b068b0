using System;
using System.Collections.Generic;
using System.IO;
using DorroRio.Communication.Configuration;
using EcfDatabaseServer;
using EEInterfaces04;
using Xunit;

namespace Proofs.Tests.CommunicationInterop
{
    /// <summary>
    /// 018's EcfCommServer called late-bound by its ProgID's class, as its VB clients do, over the ECF client (017)
    /// against the database server stand-in.
    /// </summary>
    [Collection("EcfServer")]
    public class EcfCommServerTests
    {
        class Listener : IEConnectorCallbk
        {
            public readonly List<string> Errors = new List<string>();
            public void MServerError(ref int ErrorCode, ref string ErrorDetails) => Errors.Add("M " + ErrorCode + " " + ErrorDetails);
            public void CommError(ref int ErrorCode, ref string ErrorDetails) => Errors.Add("Comm " + ErrorCode + " " + ErrorDetails);
        }

        /// <summary>The COM host's application connection settings (AppConnection.config), and the class.</summary>
        static dynamic Create()
        {
            string dir = ProgramRunner.TempFolder("ecfcomm");
            File.WriteAllText(Path.Combine(dir, "AppConnection.config"),
                "<ApplicationConnectionConfiguration xmlns='http://EpicSystems.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig'/>");
            EnvironmentConfiguration.Load(Path.Combine(dir, "AppConnection.config"));
            return Activator.CreateInstance(Type.GetType("DorroRio.Communication.Interop.EcfCommServer, DorroRio.Communication.Interop", true));
        }

        [Fact]
        public void ConnectsByHostAndPortAndAnswersItsSpecialVerbs()
        {
            using (EcfServer server = DorroRioCommunication.ConnectionTests.StartServer())
            {
                dynamic comm = Create();
                comm.ClientID = "WS1";
                comm.HostName = "127.0.0.1|" + server.Port;
                Assert.True((bool)comm.Connect(true));
                Assert.True((bool)comm.DBServerActive);
                Assert.Equal("PROOFS", (string)comm.ConnectedEnvironment);
                Assert.Equal("10.2", (string)comm.InvokeSpecial("GETSERVERVERSION", null));
                Assert.Equal("Africa/Abidjan", (string)comm.InvokeSpecial("GETTIMEZONE", null));
                Assert.StartsWith("127.0.0.1", (string)comm.InvokeSpecial("LOCAL_ADDR", null));
                Assert.Null(comm.InvokeSpecial("SETUSERID", "DOCTOR1"));
                Assert.Null(comm.InvokeSpecial("SETHSI", "1"));
                Assert.Contains("LoggedInUserId: DOCTOR1", (string)comm.ClientInfo);
                Assert.Equal(false, (object)comm.InvokeSpecial("NOSUCHVERB", null));
                Assert.Equal(22, (int)comm.ErrorCode);
                comm.Destroy();
                Assert.False((bool)comm.DBServerActive);
            }
        }

        [Fact]
        public void ReportsMissingSettingsAndServerErrorsToItsListeners()
        {
            dynamic comm = Create();
            Assert.False((bool)comm.Connect(true));
            Assert.Equal("No host name or environment ID was given.", (string)comm.ErrorDetails);
            comm.HostName = "127.0.0.1|70000";
            Assert.False((bool)comm.Connect(true));
            Assert.Equal("The port must be between 1 and 65535.", (string)comm.ErrorDetails);

            using (EcfServer server = DorroRioCommunication.ConnectionTests.StartServer())
            {
                comm.HostName = "127.0.0.1|" + server.Port;
                Assert.True((bool)comm.Connect(true));
                var listener = new Listener();
                object sink = listener;
                Assert.Equal(1, (int)comm.AddListener(ref sink));
                string result = "";
                Assert.False((bool)comm.SendControl("ACQUIRE", ref result));   // the stand-in grants no licence
                Assert.False((bool)comm.RPC(0, "ZZTEST", ref result, "", false));
                Assert.Equal(2, listener.Errors.Count);
                Assert.True((bool)comm.BulkRPC(0, "d NAME^ZPROOFS()\u0005DOCTOR1", ref result, "", false));
                Assert.Equal("Doctor One", result);
                Assert.All(listener.Errors, e => Assert.StartsWith("M 15 ", e));
                comm.Destroy();
            }
        }
    }
}
