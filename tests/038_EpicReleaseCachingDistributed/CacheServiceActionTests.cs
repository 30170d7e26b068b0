using System.IO;
using Epic.Release.Caching.Distributed;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;
using Proofs.Tests.DistributedPlugins;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.CachingDistributed
{
    /// <summary>The cache service's four deployment actions, each as the agent's CodeWorker builds and runs it, on the IIS stand-in.</summary>
    [Collection("IIS")]
    public class CacheServiceActionTests
    {
        private const string Site = "Cache Site", App = "KuiperCache", Pool = "CachePool";

        private static string ServeFrom(string physicalPath)
        {
            LocalIis.Configure(new[] { (Site, 8093, new[] { ("/" + App, physicalPath, Pool) }) }, (Pool, true));
            return File.ReadAllText(Path.Combine(LocalIis.Windir, "System32", "inetsrv", "config", "applicationHost.config"));
        }

        private static DistributedResult Run<TFactory, TData>(TData data) where TFactory : Epic.Release.Data.ISerializedBuilder<TData, Epic.Release.Diagnostics.IObservableOperation> =>
            AgentWorkers.Run<CodeWorker>(CodeDataHelper.Build<TFactory, TData>(data));

        [Fact]
        public void CacheConfig_PreloadsTheApp_WritesTheSettingsAndRecyclesOnlyOnAChange_NoUrlsIsAnError()
        {
            string folder = ProgramRunner.TempFolder("cache");
            ServeFrom(folder);
            var data = new KuiperCacheServiceCacheConfigData
            {
                KuiperUrls = new[] { "https://kuiper.local/a" }, CacheCleanupIntervalHours = 12, CacheFilesLocation = Path.Combine(folder, "files"),
                CacheConfigLocation = Path.Combine(folder, "cachesettings.json"), ApplicationPoolName = Pool, WebsiteName = Site, ApplicationName = App
            };

            DistributedResult first = Run<KuiperCacheServiceCacheConfigActionFactory, KuiperCacheServiceCacheConfigData>(data);

            // The site has no https binding (47202); the settings are written all the same.
            Assert.Equal("Error:47202", AgentWorkers.Problems(first));
            Assert.Contains("preloadEnabled=\"true\"", File.ReadAllText(Path.Combine(LocalIis.Windir, "System32", "inetsrv", "config", "applicationHost.config")));
            Assert.Contains("https://kuiper.local/a", File.ReadAllText(data.CacheConfigLocation));
            Assert.Contains("Recycling application pool " + Pool, AgentWorkers.Text(first));

            DistributedResult again = Run<KuiperCacheServiceCacheConfigActionFactory, KuiperCacheServiceCacheConfigData>(data);
            Assert.Contains("No changes necessary", AgentWorkers.Text(again));
            Assert.DoesNotContain("Recycling", AgentWorkers.Text(again));

            data.KuiperUrls = null;
            Assert.Equal(DistributedActionStatus.Error, Run<KuiperCacheServiceCacheConfigActionFactory, KuiperCacheServiceCacheConfigData>(data).Status);
        }

        [Fact]
        public void Cleanup_KeepsTheCurrentPackageAndTheServedFolder_WithoutTheAppNothingIsDeleted()
        {
            string root = ProgramRunner.TempFolder("cache-root");
            foreach (string name in new[] { "Cache_3", "Cache_2", "Cache_1" })
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(root, name)).FullName, "web.config"), "<configuration />");
            var data = new KuiperCacheServiceCleanupData { CurrentPackageDirectoryName = "Cache_3", RootInstallDirectory = root, WebsiteName = Site, ApplicationName = App };

            ServeFrom(Path.Combine(root, "Nope"));
            data.ApplicationName = "Other";
            Assert.Equal("Warning:", AgentWorkers.Problems(Run<KuiperCacheServiceCleanupActionFactory, KuiperCacheServiceCleanupData>(data)).Split(',')[0]);
            Assert.Equal(3, Directory.GetDirectories(root).Length);

            ServeFrom(Path.Combine(root, "Cache_2"));
            data.ApplicationName = App;
            Assert.Equal("", AgentWorkers.Problems(Run<KuiperCacheServiceCleanupActionFactory, KuiperCacheServiceCleanupData>(data)));
            Assert.True(Directory.Exists(Path.Combine(root, "Cache_3")) && Directory.Exists(Path.Combine(root, "Cache_2")));
            Assert.False(Directory.Exists(Path.Combine(root, "Cache_1")));
        }

        [Fact]
        public void SettingsCopy_CarriesThePreviousSettings_ElsePointsTheLogAtTheCacheRoot_AMissingPackageIsAnError()
        {
            string previous = ProgramRunner.TempFolder("cache-prev"), current = ProgramRunner.TempFolder("cache-cur");
            File.WriteAllText(Path.Combine(previous, "appsettings.json"), "{\"Kept\":1}");
            File.WriteAllText(Path.Combine(current, "appsettings.json"), "{\"Serilog\":{\"WriteTo\":[{\"Name\":\"File\",\"Args\":{\"path\":\"x\"}}]}}");
            var data = new KuiperCacheServiceSettingsCopyData { CurrentPackageInstallDirectory = current, WebsiteName = Site, ApplicationName = "Other", CacheFileRootLocation = @"D:\Cache" };

            ServeFrom(previous);
            Assert.Equal("", AgentWorkers.Problems(Run<KuiperCacheServiceSettingsCopyActionFactory, KuiperCacheServiceSettingsCopyData>(data)));
            Assert.Contains(@"D:\\\\Cache", File.ReadAllText(Path.Combine(current, "appsettings.json")));

            data.ApplicationName = App;
            Assert.Equal("", AgentWorkers.Problems(Run<KuiperCacheServiceSettingsCopyActionFactory, KuiperCacheServiceSettingsCopyData>(data)));
            Assert.Equal("{\"Kept\":1}", File.ReadAllText(Path.Combine(current, "appsettings.json")));

            data.CurrentPackageInstallDirectory = Path.Combine(current, "missing");
            Assert.Equal(DistributedActionStatus.Error, Run<KuiperCacheServiceSettingsCopyActionFactory, KuiperCacheServiceSettingsCopyData>(data).Status);
        }

        [Fact]
        public void Permissions_RefuseARelativeLogsFolder_OtherwiseReachTheFolderAccessRules()
        {
            string current = ProgramRunner.TempFolder("cache-perm"), logs = ProgramRunner.TempFolder("cache-logs");
            void Logs(string path) => File.WriteAllText(Path.Combine(current, "appsettings.json"),
                "{\"Serilog\":{\"WriteTo\":[{\"Name\":\"File\",\"Args\":{\"path\":\"" + path + "\"}}]}}");
            var data = new KuiperCacheServicePermissionsData
            {
                UseApplicationPoolIdentity = true, CurrentPackageInstallDirectory = current,
                PathsForPermissions = new[] { new KuiperCacheServicePathsData { PathsForPermissions = new Epic.Release.IO.IPathsForPermissions[0] } }
            };

            Logs("logs/cachelog-.log");
            Assert.Equal("Error:47203", AgentWorkers.Problems(Run<KuiperCacheServicePermissionsActionFactory, KuiperCacheServicePermissionsData>(data)));

            // Windows stop: the folder's access rules for the pool identity (IIS_IUSRS).
            Logs(Path.Combine(logs, "cachelog-.log"));
            DistributedResult result = Run<KuiperCacheServicePermissionsActionFactory, KuiperCacheServicePermissionsData>(data);
            Assert.Equal(DistributedActionStatus.Error, result.Status);
            Assert.Contains("Setting permissions for the application pool user to " + logs, AgentWorkers.Text(result));
        }
    }
}
