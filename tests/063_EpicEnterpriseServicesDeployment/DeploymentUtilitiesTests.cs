using System;
using System.IO;
using System.Text;
using Epic.EnterpriseServices.DeploymentUtilities;
using Microsoft.Win32;
using Xunit;

namespace Proofs.Tests.EpicEnterpriseServicesDeployment
{
    public class DeploymentUtilitiesTests
    {
        [Fact]
        public void InstanceNames_MapBetweenShortFullServiceAndDefaultForms()
        {
            Assert.Equal("Interconnect", InterconnectDeploymentHelper.GetInstanceServiceName("  "));
            Assert.Equal("Interconnect-Foo", InterconnectDeploymentHelper.GetInstanceServiceName("Foo"));
            Assert.Equal("interconnect-Foo", InterconnectDeploymentHelper.GetInstanceFullName("interconnect-Foo"));
            Assert.Equal("Foo", InterconnectDeploymentHelper.GetInstancePathKeyShortName("Interconnect-Foo"));
            Assert.Equal("Interconnect-1.2.3", InterconnectDeploymentHelper.GetInstancePathKeyShortName("Interconnect-1.2.3"));
            Assert.Equal(string.Empty, InterconnectDeploymentHelper.GetInstanceShortName("INTERCONNECT"));
            Assert.True(InterconnectDeploymentHelper.IsDefaultInstance("Interconnect-1.2.3"));
            Assert.True(InterconnectDeploymentHelper.IsDefaultVersionIndependentInstance("interconnect"));
            Assert.True(InterconnectDeploymentHelper.IsDefaultInstance(""));
            Assert.False(InterconnectDeploymentHelper.IsDefaultInstance("Interconnect-1.2"));

            char s = Path.DirectorySeparatorChar;
            string folder = InterconnectDeploymentHelper.GetInstallFolder(@"E:\", "Foo");
            Assert.Equal("E:" + s + @"Epic\Instances" + s + "Foo", folder);
            Assert.Equal("\"" + folder + s + "EpicSvcMaster-x86.exe\" Foo", InterconnectDeploymentHelper.GetServiceBinaryPath(folder, "Foo"));
        }

        [Fact]
        public void Registry_InstanceKeyAndServiceImagePathAreReadBack()
        {
            string instance = "Proofs" + Guid.NewGuid().ToString("N").Substring(0, 8);
            RegistryKeyLocator locator = RegistryHelper.GetInstanceRegistryKeyLocator(instance);
            Assert.EndsWith(@"Interconnect\" + instance, locator.KeyPath);
            using (RegistryKey key = RegistryHelper.GetRegistryKey(new RegistrySetting(locator, Constants.Registry.RootDirectoryPath)))
            {
                key.SetValue(Constants.Registry.RootDirectoryPath, @"E:\Epic\Instances\" + instance);
            }

            string servicePath = Constants.Registry.Path_MSServices + "Interconnect-" + instance;
            using (RegistryKey service = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).CreateSubKey(servicePath))
            {
                service.SetValue(Constants.Registry.Key_MSServiceImagePath, "\"C:\\IC\\EpicSvcMaster-x86.exe\" " + instance);
                service.SetValue(Constants.Registry.Key_MSServiceObjectName, @"DOMAIN\svc");
            }

            try
            {
                Assert.Equal(@"E:\Epic\Instances\" + instance, RegistryHelper.GetValue(locator, Constants.Registry.RootDirectoryPath));
                Assert.Null(RegistryHelper.GetValue(RegistryHelper.GetInstanceRegistryKeyLocator(instance + "x"), Constants.Registry.RootDirectoryPath));
                Assert.Equal(@"DOMAIN\svc", WindowsServiceHelper.GetIdentity(instance, RegistryView.Registry64));
                Assert.Equal(Path.GetDirectoryName(@"C:\IC\EpicSvcMaster-x86.exe"), WindowsServiceHelper.GetRootFolderPath(instance, RegistryView.Registry64, true));
            }
            finally
            {
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).DeleteSubKeyTree(locator.KeyPath, false);
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).DeleteSubKeyTree(servicePath, false);
            }
        }

        [Fact]
        public void Registry_ASettingNamingAnotherMachineLeavesTheLocalRegistryAlone()
        {
            RegistryKeyLocator locator = RegistryHelper.GetInstanceRegistryKeyLocator("Proofs" + Guid.NewGuid().ToString("N").Substring(0, 8));
            locator.MachineName = "otherhost";

            // Mono has no remote registry and no such host answers on Windows, so opening it fails.
            Assert.ThrowsAny<Exception>(() => RegistryHelper.GetRegistryKey(new RegistrySetting(locator, Constants.Registry.RootDirectoryPath)).Dispose());
            Assert.Null(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(locator.KeyPath));
        }

        [Fact]
        public void CredentialEncryptor_RoundTripsAndReadsLegacyPlainText()
        {
            byte[] protectedBytes = Constants.Registry.ProtectedUserEncryptor.Encrypt("s3cret");

            Assert.NotEqual(Encoding.UTF8.GetBytes("s3cret"), protectedBytes);
            Assert.Equal("s3cret", Constants.Registry.ProtectedUserEncryptor.Decrypt(protectedBytes));
            Assert.Equal("plain-old", Constants.Registry.EmpEncryptor.Decrypt(Encoding.UTF8.GetBytes("plain-old")));
        }
    }
}
