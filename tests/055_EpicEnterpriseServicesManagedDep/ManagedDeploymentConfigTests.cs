using System;
using System.IO;
using System.Xml;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.EnterpriseServices.ManagedDeployment.Configuration;
using Xunit;

namespace Proofs.Tests.ManagedDeployment
{
    /// <summary>The integration server's configuration files: load, change, merge and save under an instance root.</summary>
    public class ManagedDeploymentConfigTests
    {
        private static string InstanceRoot(params (string Name, string Xml)[] files)
        {
            string root = ProgramRunner.TempFolder("managed");
            Directory.CreateDirectory(Path.Combine(root, "Config"));
            foreach (var (name, xml) in files)
            {
                File.WriteAllText(Path.Combine(root, "Config", name), xml);
            }
            return root;
        }

        private static XmlDocument Doc(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        private static string NetConfig(string timeout) =>
            "<configuration><epic.net><deployments><deployment name=\"PRD\"><environments><environment name=\"Prod\" id=\"1\"" + timeout + ">" +
            "<connectionTypes><epicTcp><port>5000</port><hostname>odb.local</hostname></epicTcp></connectionTypes></environment></environments></deployment></deployments></epic.net></configuration>";

        [Fact]
        public void LoadChangeMergeAndSave_RoundTripsSentinelAndNetConfig()
        {
            string root = InstanceRoot(
                ("Sentinel.config", "<configuration><epic.enterpriseservices.sentinel><maxUnresponsiveTime>2:30</maxUnresponsiveTime><messagesBeforeRecycle>100</messagesBeforeRecycle></epic.enterpriseservices.sentinel></configuration>"),
                ("net.config", NetConfig("")));

            var sentinelHelper = new ConfigurationHelper<SentinelXmlConfig>(root, "Sentinel.config");
            var sentinel = sentinelHelper.Load();
            Assert.Equal(150, sentinel.MaxUnresponsiveTime);
            sentinel.MessagesBeforeRecycle = 7;
            sentinelHelper.Save(sentinel);
            Assert.Equal(sentinel, sentinelHelper.Load());
            Assert.DoesNotContain("xmlns:xsi", File.ReadAllText(Path.Combine(root, "Config", "Sentinel.config")));

            var netHelper = new ConfigurationHelper<EpicNetConfiguration>(root, "net.config");
            XmlDocument installed = Doc(File.ReadAllText(Path.Combine(root, "Config", "net.config")));
            XmlDocument merged = new CopyEnvironmentAttributesHelper().MergeXml(Doc(NetConfig(" connectionTimeout=\"90\" maximumLifetime=\"600\"")), installed);
            netHelper.Save(merged);
            var environment = netHelper.Load().DeploymentInfoList[0].Environments[0];
            Assert.Equal(90, environment.ConnectionTimeout);
            Assert.Equal(600, environment.MaximumLifetime);
            Assert.Equal(270, environment.DefaultCommandTimeout);
        }

        [Fact]
        public void Load_RejectsMalformedFilesAndForeignRoots()
        {
            string root = InstanceRoot(("Sentinel.config", "<configuration><epic.enterpriseservices.sentinel>"), ("FullDirector.config", "<settings/>"));

            Assert.Throws<FileLoadException>(() => new ConfigurationHelper<SentinelXmlConfig>(root, "Sentinel.config").Load());
            Assert.Throws<InvalidOperationException>(() => new ConfigurationHelper<FullDirectorXmlConfig>(root, "FullDirector.config").Load());
            Assert.Throws<FileNotFoundException>(() => new ConfigurationHelper<SentinelXmlConfig>(root, "Absent.config").Load());
        }

        [Fact]
        public void InstrumentationEquality_IgnoresOrderAndNameCase_ButNotEventTypes()
        {
            string Category(string name, string type) => "<eventCategory name=\"" + name + "\"><event type=\"" + type + "\"/></eventCategory>";
            string Config(string first, string second) =>
                "<configuration><epic.enterpriseservices.instrumentation><eventCategories>" + first + second +
                "</eventCategories></epic.enterpriseservices.instrumentation></configuration>";
            var helper = new ConfigurationHelper<InstrumentationXmlConfig>(null, "Instrumentation.config");

            var a = helper.Load(Doc(Config(Category("Alert", "A"), Category("Audit", "B"))));
            var b = helper.Load(Doc(Config(Category("audit", "B"), Category("ALERT", "A"))));
            var c = helper.Load(Doc(Config(Category("Alert", "C"), Category("Audit", "B"))));

            Assert.Equal(a, b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.NotEqual(a, c);
        }
    }
}
