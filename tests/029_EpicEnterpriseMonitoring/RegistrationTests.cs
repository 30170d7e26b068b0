using System;
using System.IO;
using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Xunit;

namespace Proofs.Tests.EnterpriseMonitoring
{
    [Collection("MonitoringDatabase")]
    public class RegistrationTests
    {
        // The machine's files, with ProgramData moved to a folder of the test.
        private class TempProgramData : IFileWrapper
        {
            private readonly FileWrapper _files = new FileWrapper();
            public readonly string Folder = ProgramRunner.TempFolder("programdata");
            public bool FileExists(string filePath) => _files.FileExists(filePath);
            public void DeleteFile(string filePath) => _files.DeleteFile(filePath);
            public string ReadFile(string filePath) => _files.ReadFile(filePath);
            public void WriteFile(string filePath, string content) => _files.WriteFile(filePath, content);
            public string GetProgramDataPath() => Folder;
            public string CombinePaths(params string[] paths) => _files.CombinePaths(paths);
            public DirectoryInfo CreateDirectory(string path) => _files.CreateDirectory(path);
        }

        [Fact]
        public void ServerRegistration_WritesTheStoredKeyForTheDataFilerAndAgainWhenItChanges()
        {
            MonitoringDatabase.Prepare();
            var files = new TempProgramData();
            var helper = new DataFilerRegistrationHelper(files);
            var config = new ConfigAlc<RegistrationKeySettings>("ProofsRegistration-" + Guid.NewGuid().ToString("N"));
            var registration = new GuaranteeServerRegistration(config, helper);
            const string url = "http://127.0.0.1:8080/DataFiler.svc";

            Assert.False(registration.TryWriteRegistrationFile(url));
            config.SaveSettings(new RegistrationKeySettings { Key = "first-key" });
            Assert.True(registration.TryWriteRegistrationFile(url));
            string keyFile = Path.Combine(helper.GetRegistrationDirectory(url), "registration.key");
            Assert.StartsWith(files.Folder, keyFile);
            Assert.Equal("first-key", File.ReadAllText(keyFile).Trim());

            config.SaveSettings(new RegistrationKeySettings { Key = "second-key", LastUpdateAt = config.LoadSettings().LastUpdateAt });
            Assert.True(registration.TryWriteRegistrationFile(url));
            Assert.Equal("second-key", File.ReadAllText(keyFile).Trim());
        }

        [Fact]
        public void KeyWrittenAgainAfterDeletion_IsStoredAgain()
        {
            var helper = new DataFilerRegistrationHelper(new TempProgramData());
            const string url = "http://127.0.0.1:8080/DataFiler.svc";
            string keyFile = Path.Combine(helper.GetRegistrationDirectory(url), "registration.key");

            Assert.True(helper.WriteRegistrationKeyIfChanged(url, "first-key"));
            helper.DeleteRegistrationData(url);
            Assert.True(helper.WriteRegistrationKeyIfChanged(url, "first-key"));
            Assert.Equal("first-key", File.ReadAllText(keyFile).Trim());
        }
    }
}
