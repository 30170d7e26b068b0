using System;
using System.Collections.Generic;
using System.Linq;
using DorroRio.PoolManager.Distributed.Actions;
using DorroRio.PoolManager.Distributed.Configuration;
using DorroRio.PoolManager.Shared.Distributed.Actions;
using DorroRio.PoolManager.Shared.Distributed.Configuration;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Microsoft.Win32;
using Xunit;

namespace Proofs.Tests.PoolManager
{
    /// <summary>
    /// The operations of 056 and 067 run as the agent's CodeWorker runs them (042, not built): a builder specification
    /// naming the factory (and its configuration as JSON) is turned into the operation by JsonSpecificationDeserializer,
    /// whose Execute is observed. Mono's registry has one view: the 32-bit keys the code names land in it.
    /// </summary>
    [Collection("PoolManagerRegistry")]
    public class PoolManagerOperationTests : IDisposable
    {
        private const string Citrix = @"SOFTWARE\Citrix", Omnissa = @"SOFTWARE\Omnissa", VMware = @"SOFTWARE\VMware, Inc.";
        private const string PoolManagerKey = @"SOFTWARE\Epic Systems Corporation\PoolManager";

        public PoolManagerOperationTests() => Dispose();

        public void Dispose()
        {
            foreach (string key in new[] { Citrix, Omnissa, VMware, PoolManagerKey })
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
        }

        private static void SetValue(string key, string name, object value)
        {
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
                k.SetValue(name, value);
        }

        private static IReadOnlyList<ObservedMessage> Run<TFactory>(object configuration = null)
        {
            var specification = new SerializedBuilderSpecification
            {
                BuilderClassName = typeof(TFactory).AssemblyQualifiedName,
                ConfigurationClassName = configuration?.GetType().AssemblyQualifiedName,
                SerializedConfiguration = configuration == null ? null : JsonSerializationHelper.ConvertToJson(configuration),
            };
            var operation = (IObservableOperation)new JsonSpecificationDeserializer<IAutomationObservable>(new EmptyContextProvider()).Deserialize(specification);
            var observer = new MessageListObserver();
            using (observer.SubscribeTo(operation))
                operation.Execute();
            return observer.GetMessages();
        }

        private static string Result(IReadOnlyList<ObservedMessage> messages) =>
            string.Join(",", messages.Where(m => m.Type == MessageType.Error || m.Type == MessageType.Warning).Select(m => m.Type + ":" + m.Data.ErrorId));

        [Fact]
        public void TestCitrix_PassesOnlyWithTheIcaClientsInstallFolder()
        {
            Assert.Equal("Error:44620", Result(Run<DorroRio.PoolManager.Shared.Distributed.Actions.TestCitrixFactory>()));
            SetValue(Citrix + @"\Install\ICA Client", "InstallFolder", @"C:\Citrix");
#pragma warning disable CS0618 // 067's obsolete factory stays loadable by its name
            Assert.Equal("", Result(Run<DorroRio.PoolManager.Distributed.Actions.TestCitrixFactory>()));
#pragma warning restore CS0618
        }

        [Fact]
        public void TestHorizonView_OmnissaBelowMinimumWarnsThenVMwareCounts_AVersionWithoutMinorIsARegistryError()
        {
            SetValue(Omnissa + @"\Horizon\Client", "Version", "4.3.1");
            Assert.Equal("Warning:44627,Error:44625", Result(Run<TestHorizonViewWithConfigurationFactory>(new TestHorizonViewConfiguration())));

            SetValue(VMware + @"\VMware VDM\Client", "Version", "5.0");
            Assert.Equal("Warning:44627", Result(Run<TestHorizonViewWithConfigurationFactory>(new TestHorizonViewConfiguration())));

            SetValue(VMware + @"\VMware VDM\Client", "Version", "5");
            Assert.Equal("Error:44626", Result(Run<TestHorizonViewWithConfigurationFactory>(new TestHorizonViewConfiguration { IsVMwareVersionOfHorizonRequired = true })));
        }

        [Fact]
        public void TestWorkspaceApp_NeedsVersion1808OrHigher()
        {
            Assert.Equal("Error:44628", Result(Run<DorroRio.PoolManager.Shared.Distributed.Actions.TestWorkspaceAppFactory>()));
            SetValue(Citrix + @"\AuthManager\Install", "Version", "18.7");
            Assert.Equal("Error:44629", Result(Run<DorroRio.PoolManager.Shared.Distributed.Actions.TestWorkspaceAppFactory>()));
            SetValue(Citrix + @"\AuthManager\Install", "Version", "19.3");
            Assert.Equal("", Result(Run<DorroRio.PoolManager.Shared.Distributed.Actions.TestWorkspaceAppFactory>()));
        }

        [Fact]
        public void CitrixRegistryOperation_WritesLockdownAndHttpBasicAuthentication()
        {
            Assert.Equal("", Result(Run<CitrixRegistryOperationFactory>()));

            using (RegistryKey lockdown = Registry.LocalMachine.OpenSubKey(Citrix + @"\ICA Client\Engine\Lockdown Profiles\All Regions"))
                Assert.Equal(0, lockdown.GetValue("EnableLockdown"));
            using (RegistryKey auth = Registry.LocalMachine.OpenSubKey(Citrix + @"\AuthManager\protocols\httpbasic"))
                Assert.Equal("True", auth.GetValue("Enabled"));
        }

        private static SetRegistryConfigurationModel Model(ApplicationEnumerationMethod method, CredentialMode mode, string password = null)
        {
            var settings = new WarpDriveSettingConfigurationModel();
            settings.PublishedAppSettings.ApplicationEnumerationMethod = method;
            settings.PublishedAppSettings.ApplicationName = "Hyperspace";
            settings.PublishedAppSettings.RdshServer = "rdsh.local";
            settings.PublishedAppSettings.NetscalerGateway = "nsg.local";
            settings.PublishedAppSettings.StoreName = "Store";
            settings.Persistence.Enable = true;
            settings.Persistence.AutoStartTime = "06:00";
            settings.Credentials.Mode = mode;
            settings.Credentials.Domain = "CORP";
            settings.Credentials.Username = "pool";
            settings.Credentials.Password = password;
            settings.Credentials.CacheCredentials = true;
            settings.Credentials.HoursToCache = 8;
            settings.Credentials.AlternateDomains = new[] { "A", "B" };
            settings.DoubleHopManagement.Options = DoubleHopOptions.XenDesktop;
            settings.DoubleHopManagement.RegistrySetting = @"HKCU\Client";
            return new SetRegistryConfigurationModel("2019", settings);
        }

        private static Dictionary<string, object> PoolManagerValues()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PoolManagerKey))
                return key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
        }

        [Fact]
        public void CredentialsCopy_KeepsCachingOffWhenHoursToCacheIsStored()
        {
            var copy = new CredentialsModel(new CredentialsModel { CacheCredentials = false, HoursToCache = 8 });
            Assert.False(copy.CacheCredentials);
            Assert.Equal(8, copy.HoursToCache);
        }

        [Fact]
        public void SetRegistryConfiguration_Rdsh_WritesTheMethodAsItsNumberAndTokenPassthrough_NoCitrixSettings()
        {
            SetValue(PoolManagerKey, "PassThrough", "TRUE");

            Assert.Equal("", Result(Run<SetRegistryConfigurationFactory>(Model(ApplicationEnumerationMethod.ThinmanRdshApplication, CredentialMode.TokenSso))));

            var values = PoolManagerValues();
            Assert.Equal("3", values["EnumMethod"]);
            Assert.Equal("rdsh.local", values["RDSHServer"]);
            Assert.Equal("TRUE", values["RDSHPassthrough"]);
            Assert.Equal("TRUE", values["Persistent"]);
            Assert.Equal("", values["WinPassword2"]);
            Assert.Equal(@"HKCU\Client", values["DoubleHopClientNameRegPath"]);
            Assert.False(values.ContainsKey("PassThrough") || values.ContainsKey("AlwaysUseGenWinLogon") || values.ContainsKey("Domains") || values.ContainsKey("StoreBrowseURL"));
            Assert.Null(Registry.LocalMachine.OpenSubKey(Citrix));
        }

        [Fact]
        public void SetRegistryConfiguration_NetscalerSmartCard_StoreUrlWithStoreCachedCredentialsAndCitrixSettings()
        {
            Assert.Equal("", Result(Run<SetRegistryConfigurationFactory>(Model(ApplicationEnumerationMethod.CitrixNetscalerGatewaySingleApp, CredentialMode.SmartCardInteractive))));

            var values = PoolManagerValues();
            Assert.Equal("2", values["EnumMethod"]);
            Assert.Equal("nsg.local?Store", values["StoreBrowseURL"]);
            Assert.Equal("8", values["HoursToExpireCreds"]);
            Assert.Equal("A;B", values["Domains"]);
            Assert.False(values.ContainsKey("RDSHServer") || values.ContainsKey("RDSHPassthrough"));
            Assert.NotNull(Registry.LocalMachine.OpenSubKey(Citrix + @"\AuthManager\protocols\httpbasic"));
        }

        [Fact]
        public void SetRegistryConfiguration_ReceiverWithoutStoreBrowseWritesNothing()
        {
            Assert.Equal("Error:44632", Result(Run<SetRegistryConfigurationFactory>(Model(ApplicationEnumerationMethod.CitrixReceiverSingleApp, CredentialMode.UsePresetCredentials))));

            Assert.Null(Registry.LocalMachine.OpenSubKey(PoolManagerKey));
        }

        [Fact]
        public void SetRegistryConfiguration_APasswordNeedsTheLaunchersComComponent()
        {
            // Windows-only stop: the password is encrypted by the COM component of ProgID
            // EPoolMgrClientLauncher19.GetPassword; Mono has no COM activation, so the write ends in the registry
            // configuration error after the values before the password, and WinPassword2 stays unwritten.
            Assert.Equal("Error:44624", Result(Run<SetRegistryConfigurationFactory>(Model(ApplicationEnumerationMethod.ThinmanRdshApplication, CredentialMode.UsePresetCredentials, "secret"))));

            var values = PoolManagerValues();
            Assert.Equal("TRUE", values["AlwaysUseGenWinLogon"]);
            Assert.False(values.ContainsKey("WinPassword2"));
        }
    }
}
