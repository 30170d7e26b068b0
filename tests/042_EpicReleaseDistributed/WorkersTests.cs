// The agent's workers as its loop runs a job the server sent: ActionJobModule.ProcessJobAsync -> WorkerFactory (by the
// job's WorkerTypeName) -> the worker, CodeWorker rebuilding its operation from the JSON builder specification.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Xml;
using Epic.Release.Data;
using Epic.Release.Distributed;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionData.Locators;
using Epic.Release.Distributed.ActionData.IO;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Distributed.ActionWorkers.IO;
using Epic.Release.Distributed.IO;
using Epic.Release.IO;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Actions.IO;
using Epic.Release.Distributed.Feature;
using Epic.Release.Distributed.Lifecycle;
using Epic.Release.Administration;
using Epic.Release.Security;
using Epic.Release;
using Epic.Release.Distributed.RuntimeExecution;
using Epic.Release.Distributed.Settings;
using Epic.Release.Windows;
using Epic.Release.Distributed.Install;
using Epic.Release.Distributed.Registry;
using Microsoft.Win32;
using Newtonsoft.Json;
using Xunit;

namespace Proofs.Tests.EpicReleaseDistributed
{
    // The agent's registry key (Mono's file-backed registry) is shared with the other agent tests.
    [Collection("Satellite agent")]
    public class WorkersTests : IDisposable
    {
        // Windows gives the agent's registry mutex an access rule when it creates it (Mutex.GetAccessControl, which Mono
        // lacks); here the mutex exists already, so the agent opens it as a second process on Windows would.
        private static readonly Mutex RegistryMutex = new Mutex(false, @"Global\Epic.Distributed.Registry");
        internal readonly string _dir = ProgramRunner.TempFolder("workers");
        private readonly ClientContextFactory _factory;
        private readonly object _context;

        public WorkersTests()
        {
            // The agent's key and data folder, as its install writes them to the registry.
            RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(InstallConstants.RegistryKeyName).Dispose();
            new RegistryModule().SetValue("ProgramDataPath", _dir);
            _factory = new ClientContextFactory(RunType.Console, null, null, false);
            _context = typeof(ClientContextFactory).GetMethod("GetClientContext", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        public void Dispose()
        {
            _factory.Dispose();
            RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).DeleteSubKeyTree(InstallConstants.RegistryKeyName, false);
        }

        private T Context<T>(string property) => (T)_context.GetType().GetProperty(property).GetValue(_context);

        internal bool Run(string worker, object data, CancellationToken token = default)
        {
            var module = Context<ActionJobModule>("ActionJobModule");
            var job = new DistributedActionJob(1, $"Epic.Release.Distributed.ActionWorkers.{worker}, Epic.Release.Distributed", "SoftwareUpdate",
                null, JsonConvert.SerializeObject(data), false, new JobCredential());
            // True for a completed job (Success or Warning).
            return module.ProcessJobAsync(job, token).Result;
        }

        private bool RunCode<TModel, TFactory>(TModel model) =>
            Run("CodeWorker", new { BuilderSpecification = new JsonSpecificationSerializer<TModel, TFactory, object>().GetSpecification(model) });

        [Fact]
        public void Code_job_writes_the_zip_and_hands_it_to_the_zip_package()
        {
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(archive.CreateEntry("sub/a.txt").Open()))
                writer.Write("zipped");
            var target = Path.Combine(_dir, "extracted");

            // Stop: the zip package (040) takes Windows paths only; this machine's paths are refused before extraction.
            Assert.False(RunCode<ExtractZipModel, ExtractZipFactory>(new ExtractZipModel
            {
                DirectoryPath = target, IsContentStreamed = false, ZippedContentBase64 = Convert.ToBase64String(zip.ToArray()),
            }));
            Assert.Contains($"The specified destination folder path \\\"{target}\\\" is invalid.", File.ReadAllText(Path.Combine(_dir, "Results.json")));
        }

        [Fact]
        public void Code_job_writes_a_file_at_the_located_path()
        {
            var target = Path.Combine(_dir, "written.txt");
            var locator = new AbsolutePathLocator().ToData(new AbsolutePathInput { LocatorResult = target });

            Assert.True(RunCode<WriteFileToDynamicLocationModel, WriteFileToDynamicLocationFactory>(
                new WriteFileToDynamicLocationModel { LocatorData = locator, FileData = new byte[] { 1, 2, 3 } }));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(target));
        }

        [Fact]
        public void Code_job_sets_xml_files_under_the_located_directory()
        {
            var xml = new XmlDocument();
            xml.LoadXml("<configuration><add key=\"a\" value=\"1\" /></configuration>");

            Assert.True(RunCode<SetXmlModel, SetXmlFactory>(new SetXmlModel
            {
                DirectoryPath = _dir, XmlConfiguration = new Dictionary<string, XmlDocument> { ["app.config"] = xml },
            }));
            var saved = new XmlDocument();
            saved.Load(Path.Combine(_dir, "app.config"));
            Assert.Equal("1", saved.SelectSingleNode("/configuration/add[@key='a']/@value").Value);
        }

        [Fact]
        public void Code_job_copies_a_located_directory_emptying_the_destination_first()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "from", "sub"));
            File.WriteAllText(Path.Combine(_dir, "from", "sub", "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(_dir, "to"));
            File.WriteAllText(Path.Combine(_dir, "to", "old.txt"), "old");

            Assert.True(RunCode<CopyDirectoryData, CopyDirectoryActionFactory>(new CopyDirectoryData
            {
                SourceDirectory = new DistributedFileInfo { DirectoryPath = Path.Combine(_dir, "from") },
                DestinationDirectory = new DistributedFileInfo { DirectoryPath = Path.Combine(_dir, "to") },
                DeleteBeforeCopy = true, CopyOptions = new RobustDirectoryCopyOptions { IncludeChildFolders = true },
            }));
            Assert.Equal("a", File.ReadAllText(Path.Combine(_dir, "to", "sub", "a.txt")));
            Assert.False(File.Exists(Path.Combine(_dir, "to", "old.txt")));
        }

        [Fact]
        public void Code_job_refuses_to_run_a_local_exe_not_signed_by_the_maker()
        {
            File.WriteAllBytes(Path.Combine(_dir, "tool.exe"), new byte[] { 0x4d, 0x5a });
            var spec = new JsonSpecificationSerializer<LocalExeInfo, RunLocalExeFactory, object>().GetSpecification(new LocalExeInfo { FilePath = _dir, FileName = "tool.exe" });

            Assert.False(Run("CodeWorker", new { BuilderSpecification = spec, ContextRequirements = "DistributedActionJob" }));
            Assert.Contains("tool.exe is not signed", File.ReadAllText(Path.Combine(_dir, "Results.json")));
        }

        /// <summary>
        /// The management server as the agent reaches it: the address its registry holds and the token its runner
        /// holds; each call is recorded (path, token, body) and answered with the given bytes.
        /// </summary>
        internal HttpListener Serve(byte[] answer, List<string> calls)
        {
            int port = 18000 + new Random().Next(900);
            var registry = new RegistryModule();
            foreach (var name in new[] { "KuiperInternalURLs", "KuiperExternalURLs", "KuiperNewInternalURLs", "KuiperNewExternalURLs" })
                registry.SetEncryptedValue(name, name == "KuiperInternalURLs" ? $"http://127.0.0.1:{port}/" : "");
            var runner = Context<object>("WebRequestRunner");
            runner.GetType().GetField("_token", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(runner, "token-1");
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var call = listener.GetContext();
                        using (var body = new StreamReader(call.Request.InputStream))
                            calls.Add(call.Request.Url.AbsolutePath + " " + call.Request.Headers["Authorization"] + " " + body.ReadToEnd());
                        call.Response.OutputStream.Write(answer, 0, answer.Length);
                        call.Response.Close();
                    }
                    catch (Exception) when (!listener.IsListening) { }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void Package_download_keeps_a_file_with_its_hash_and_refuses_another()
        {
            var content = new byte[] { 5, 4, 3, 2, 1 };
            string hash = string.Concat(SHA256.Create().ComputeHash(content).Select(b => b.ToString("x2")));
            var calls = new List<string>();
            using (var server = Serve(content, calls))
            {
                object Data(string fileHash) => new { PackageFileId = 7, FileName = "pkg.bin", FileHash = fileHash, FileSize = 5, FileHashAlgorithm = "Sha256" };
                Assert.False(Run("DownloadPackageFileWorker", Data(new string('0', 64))));
                Assert.Empty(Directory.GetFiles(_dir, "pkg.bin*", SearchOption.AllDirectories));

                Assert.True(Run("DownloadPackageFileWorker", Data(hash)));
                Assert.Equal(content, File.ReadAllBytes(Directory.GetFiles(_dir, "pkg.bin", SearchOption.AllDirectories).Single()));
                Assert.Equal("/api/distributed/v1/downloads/downloadPackageFile/7/1/False token-1 ", calls.Last());
            }
        }

        private sealed class ResumedDownload : Epic.Release.Distributed.WebRequests.IExternalDownloadRequest
        {
            public Uri Url => new Uri("http://127.0.0.1/pkg.bin");
            public CancellationToken CancellationToken => default;
            public bool SupportPartialDownload => false;
            public long StartBytes => 5000;
            public Stream DestinationStream => null;
            public IReadOnlyDictionary<string, string> RequestHeaders => null;
        }

        [Fact]
        public void Resumed_download_asks_for_the_bytes_after_those_on_disk()
        {
            var request = new Epic.Release.Distributed.WebRequests.HttpRequestBuilder().BuildDownloadRequest(new ResumedDownload());
            Assert.Equal("bytes=5000-", request.Headers.Range?.ToString());
        }

        [Fact]
        public void Directory_copy_error_has_its_code_in_the_agent_series()
        {
            var error = (Epic.Release.Diagnostics.KnowledgebaseErrorData)typeof(Knowledgebase)
                .GetMethod("GetDirectoryCopyError", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "from", "to", null });
            Assert.Equal("45362", error.ErrorCode);
        }

        [Fact]
        public void Feature_scan_reports_each_check_to_the_server()
        {
            // The server's feature-scan settings, as the settings processor saves them: two registry checks.
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ProofsFeature"))
                key.SetValue("Level", "7");
            SerializedBuilderSpecification Check(string value) => new RegistryFeatureSpecificationSerializer().GetSpecification(new RegistryFeatureInstallationDefinition
            {
                SpecificStringValueEntries = new[] { new RegistryValueFeature<string> { RequiredValue = value, EntryLocation = new RegistryEntryLocation
                {
                    Name = "Level", KeyLocation = new RegistryKeyLocation { Hive = RegistryHive.LocalMachine, View = RegistryView.Default, Path = @"SOFTWARE\ProofsFeature" },
                } } },
            });
            var settings = new FeatureScanSettings { FeatureCheckSpecificationMap = new Dictionary<int, SerializedBuilderSpecification> { [1] = Check("7"), [2] = Check("8") } };
            // The store's path is "Data\FeatureCheckConfiguration.json" under the agent's data folder: on Unix one file name.
            File.WriteAllText(Path.Combine(_dir, @"Data\FeatureCheckConfiguration.json"), JsonConvert.SerializeObject(settings), System.Text.Encoding.Unicode);
            var calls = new List<string>();
            using (var server = Serve(System.Text.Encoding.UTF8.GetBytes("true"), calls))
            {
                Assert.True(new FeatureScanExecuter(new JsonFileFeatureScanConfigurationDataStore()).RunAsync().Result);
                var report = calls.Single();
                Assert.StartsWith("/api/distributed/v1/feature/result token-1 ", report);
                var results = Newtonsoft.Json.Linq.JObject.Parse(report.Substring(report.IndexOf('{')))["FeatureResults"];
                Assert.Equal(new[] { true, false }, new[] { (bool)results["1"]["IsInstalled"], (bool)results["2"]["IsInstalled"] });
            }
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\ProofsFeature", false);
        }

        [Fact]
        public void Lifecycle_configuration_from_the_server_is_applied_and_its_result_reported()
        {
            // The server's lifecycle configuration: in service, managing one Windows service, with a usage timeout.
            var configuration = new LifecycleSubsystemConfiguration { IsEnabled = true, MaintenanceMode = MaintenanceModeStatus.InService };
            configuration.LifecycleManagerConfigurations.Add(new ServiceLifecycleConfigurationBuilder().Build(
                new ServiceManagementConfiguration { ServiceNames = new[] { "ProofsLifecycleService" } }));
            configuration.UsageMonitorConfigurations.Add(new TimeoutOnlyUsageMonitorConfigurationBuilder().Build(new TimeoutConfiguration { Timeout = TimeSpan.FromMinutes(5) }));
            var calls = new List<string>();
            using (var server = Serve(System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(configuration)), calls))
            {
                var files = new LifecycleFileInfoFactory();
                var executor = new LifecycleManagementExecutor(
                    new ConfigurationBasedLifecycleComponentFactory(new WebRequestLifecycleConfigurationProvider(), new JsonConfigurationHashProvider(new HashAlgorithmFactory().Create(HashAlgorithmType.MD5))),
                    new JsonFileLifecycleManagementContextDataStore(files.GetContextFile()), new WebRequestResultsReporter(), CurrentTimeProxy.Get());
                executor.RunAsync().Wait();
                Assert.StartsWith("/api/distributed/v1/lifecycle/configuration token-1", calls.First());
                Assert.StartsWith("/api/distributed/v1/lifecycle/result token-1 ", calls.Last());
                // In service: the manager built from the configuration enters service, and stops at the service control
                // manager (Windows'); the error goes back to the server with the result.
                Assert.Contains("ServiceLifecycleManager.EnterService", calls.Last());
                Assert.Contains("An unexpected error occurred managing the application lifecycle", calls.Last());
            }
        }
    }
}
