using System;
using System.IO;
using System.Linq;
using DesktopClient;
using Microsoft.Win32;
using DorroRio.PatientAgent;
using DorroRio.PatientAgent.Exceptions;
using Xunit;

namespace Proofs.Tests.PatientAgent
{
    /// <summary>
    /// 065's PatientAgent following the client's patient: its COM component (the client's patient agent wrapper,
    /// a stand-in here) is handed to it as its constructor would after activation, and calls back on its sink.
    /// </summary>
    [Collection("Registry")]
    public class PatientAgentTests
    {
        static (DorroRio.PatientAgent.PatientAgent, EDPatientAgent) Connect()
        {
            var client = new EDPatientAgent { User = "DOC" };
            var agent = ComHost.Activated<DorroRio.PatientAgent.PatientAgent>(("_PatientAgent", client), ("_componentIdentifier", "Tests"));
            Assert.True(client.Initialize(agent));
            return (agent, client);
        }

        [Fact]
        public void FollowsAndAsksForTheActivePatient()
        {
            var (agent, client) = Connect();
            string opened = null;
            agent.PatientRecordOpenedEvent += (sender, patient, user, descriptor) => opened = patient + "/" + user;
            Assert.Empty(client.Functions);   // not initialized: the feature use waits

            Assert.True(agent.Initialize("SVC"));
            Assert.Equal(new[] { "LogFeatureUse 14473" }, client.Functions);
            client.OpenPatient("Z100");
            Assert.Equal("Z100/DOC", opened);

            string active = null;
            Assert.True(agent.RequestActivePatientID((sender, id) => active = id));
            Assert.Equal("Z100", active);
        }

        [Fact]
        public void AgentErrorsBecomeTheirExceptionsOrFailureCallbacks()
        {
            var (agent, client) = Connect();
            Assert.Throws<PatientAgentFunctionNoServiceDescriptorException>(() => agent.Initialize(""));
            Assert.Throws<PatientAgentFunctionNotInitializedException>(() => agent.RequestActivePatientID());
            agent.Initialize("SVC");
            Assert.Throws<PatientAgentFunctionNoPatientException>(() => agent.RequestActivePatientID());
            Assert.Throws<PatientAgentFunctionNoActivityDescriptorException>(() => agent.RequestLaunchActivity(""));

            // procedure 5 (contact serial number) * 1000 + error 6 (no contact), after another request
            agent.RequestPresetRPC("PING");
            PatientAgentErrorCode? failed = null;
            agent.RequestContactSerialNumber(null, (sender, code, text) => failed = code);
            Assert.Equal(PatientAgentErrorCode.NoContact, failed);
        }

        [Fact]
        public void OpensItsFileLogAsTheRegistrySaysBeforeCreatingItsComponent()
        {
            const string key = @"SOFTWARE\Wow6432Node\Epic Systems Corporation\Hyperspace\FileLogging";
            string dir = ProgramRunner.TempFolder("ptagentlog");
            using (RegistryKey logging = Registry.LocalMachine.CreateSubKey(key))
            {
                logging.SetValue("Enabled", "1");
                logging.SetValue("LogFileDirectory", dir);
            }
            try
            {
                // the component is created by ProgID through COM, which Mono lacks
                Assert.Throws<NotImplementedException>(() => new DorroRio.PatientAgent.PatientAgent("Tests"));
                // the log file is named into the directory with a Windows separator: beside it, or in it under MONO_IOMAP
                Assert.NotEmpty(Directory.GetFiles(Path.GetDirectoryName(dir), Path.GetFileName(dir) + @"\PatientAgent_*")
                    .Concat(Directory.GetFiles(dir, "PatientAgent_*")));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
            }
        }
    }
}
