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

        [Fact]
        public void FacadeConfig_RoundTripsThePreserveSetting_AndEqualConfigsHashAlike()
        {
            var helper = new ConfigurationHelper<FacadeConfig>(null, "Facade.config");
            FacadeConfig a = helper.Load(Doc("<configuration><epic.enterpriseservices.facade><communications><deployment name=\"PRD\"/></communications>" +
                "<services enableAllServices=\"false\" preserveEnableAllSetting=\"true\"/></epic.enterpriseservices.facade></configuration>"));
            FacadeConfig b = helper.Load(helper.ConvertToXml(a));

            Assert.True(b.Services.PreserveEnableAllSetting);
            Assert.Equal(a, b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
        }

        [Fact]
        public void ConfigsBuiltApartWithEqualLists_HashAlike()
        {
            EmpConfig Emp() => new EmpConfig { EMPName = "emp", Overrides = new[] { new OdbcUserOverride("u", "p", "Prod") } };
            ServiceListConfig Services() => new ServiceListConfig { Services = { new NameWithEnabledFlag { Name = "Ping" } } };
            EpicNetConfiguration Net() => new ConfigurationHelper<EpicNetConfiguration>(null, "net.config").Load(Doc(NetConfig("")));

            Assert.Equal(Emp().GetHashCode(), Emp().GetHashCode());
            Assert.Equal(Services().GetHashCode(), Services().GetHashCode());
            Assert.Equal(new StatusPageConfig().GetHashCode(), new StatusPageConfig().GetHashCode());
            Assert.Equal(Net().GetHashCode(), Net().GetHashCode());
        }

        [Fact]
        public void ListenerManager_DeploysACacheListenerWithoutConfigOnTwoEnvironments()
        {
            var helper = new ConfigurationHelper<ListenerManagerConfig>(null, "ListenerManager.config");
            string xml = "<configuration><epic.enterpriseservices.listeners><listeners><listener kind=\"CacheListener\" instances=\"1\"/></listeners></epic.enterpriseservices.listeners></configuration>";
            EpicNetConfiguration net = new ConfigurationHelper<EpicNetConfiguration>(null, "net.config").Load(Doc(NetConfig("")));
            net.DeploymentInfoList[0].Environments.Add(new EpicNetConfiguration.Environment { Id = 2, Name = "Scaled" });

            ListenerManagerConfig config = helper.Load(Doc(xml));
            ((IDeployedExtensibleConfig)config).ComputeDeploymentProperties(helper.Load(Doc(xml)), net);

            Assert.Equal("CacheListener", Assert.Single(config.Listeners).Name);
        }

        [Fact]
        public void KnownServices_KeepTheirCategoriesThroughTheXmlSerializer()
        {
            var config = new KnownServicesConfig();
            config.Categories["Billing"] = new WebServiceCategory { Classes = { "Bill" }, Services = { "Claims" } };
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(KnownServicesConfig));
            var text = new StringWriter();
            serializer.Serialize(text, config);
            Assert.Equal(config, serializer.Deserialize(new StringReader(text.ToString())));
        }

        [Fact]
        public void CopyXmlSection_AddsADirectChildOfTheRoot()
        {
            XmlDocument destination = Doc("<configuration />");
            new XmlFileCopyHelper().CopyXmlSection("appSettings", Doc("<configuration><appSettings mode=\"on\" /></configuration>"), destination);
            Assert.Equal("<configuration><appSettings mode=\"on\" /></configuration>", destination.OuterXml);
        }
    }
}
