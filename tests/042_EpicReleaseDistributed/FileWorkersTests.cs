// The agent's file, installer, script and assessment workers as its loop runs a job the server sent
// (ActionJobModule.ProcessJobAsync -> WorkerFactory by WorkerTypeName -> the worker), on WorkersTests' agent.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Install;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Proofs.Tests.EpicReleaseDistributed
{
    [Collection("Satellite agent")]
    public class FileWorkersTests : IDisposable
    {
        private readonly WorkersTests _agent = new WorkersTests();
        private string Dir => _agent._dir;

        public void Dispose() => _agent.Dispose();

        private string Write(string relative, string text)
        {
            string path = Path.Combine(Dir, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        // The last result the agent keeps to post: its status and messages.
        private JToken Posted() => JObject.Parse(File.ReadAllText(Path.Combine(Dir, "Results.json")))["Results"].Last;

        // A downloaded package file where the download put it: Downloads\<HASH>\<name>.
        private (string path, string hash) Downloaded(string name, string text)
        {
            string hash = string.Concat(SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
            return (Write(Path.Combine("Downloads", hash, name), text), hash);
        }

        // The server's jobs find their folder through a registry value: here the agent's own ProgramDataPath.
        [Fact]
        public void Delete_files_job_deletes_the_matching_files_under_the_registry_folder()
        {
            Write("work/a.log", "a");
            Write("work/sub/b.log", "b");
            string kept = Write("work/keep.txt", "k");
            object Data(string sub, bool succeedOnNoDirectory) => new
            {
                DirectoryRegKeyPath = InstallConstants.RegistryKeyName, DirectoryRegValueName = "ProgramDataPath", DirectorySubpath = sub,
                FileNameMatchPattern = "*.log", IncludeSubdirectories = true, SucceedOnNoDirectory = succeedOnNoDirectory,
            };

            Assert.True(_agent.Run("DeleteFilesWorker", Data("work", false)));
            Assert.Equal(new[] { kept }, Directory.GetFiles(Path.Combine(Dir, "work"), "*", SearchOption.AllDirectories));

            Assert.True(_agent.Run("DeleteFilesWorker", Data("none", true)));
            Assert.False(_agent.Run("DeleteFilesWorker", Data("none", false)));
            Assert.Contains("The directory from which to delete files does not exist", Posted().ToString());
        }

        [Fact]
        public void Move_files_job_replaces_each_file_with_its_temp_copy()
        {
            string config = Write("app/app.config", "old");
            Write("app/app.config.temp", "new");
            Write("app/sub/x.json.temp", "{}");

            Assert.True(_agent.Run("MoveFilesInDirUntilSuccessWorker", new
            {
                DirectoryPathRegistryKey = InstallConstants.RegistryKeyName, DirectoryPathValueName = "ProgramDataPath", SubDirectoryPath = "app",
                RetryAttempts = 2, FrequencyInSeconds = 0,
            }));
            Assert.Equal("new", File.ReadAllText(config));
            Assert.Equal("{}", File.ReadAllText(Path.Combine(Dir, "app", "sub", "x.json")));
            Assert.Empty(Directory.GetFiles(Dir, "*.temp", SearchOption.AllDirectories));
            Assert.Contains($"Copied file from \\\"{config}.temp\\\"", Posted().ToString());
        }

        [Fact]
        public void Write_json_job_writes_the_json_under_the_registry_folder()
        {
            Assert.True(_agent.Run("WriteJsonFileWorker", new
            {
                RegistryKeyPath = InstallConstants.RegistryKeyName, RegistryValueName = "ProgramDataPath", SubPath = Path.Combine("cfg", "settings.json"),
                JsonString = "{\"Level\":7}",
            }));
            Assert.Equal("{\"Level\":7}", File.ReadAllText(Path.Combine(Dir, "cfg", "settings.json")));
        }

        [Fact]
        public void Delete_downloaded_package_file_job_removes_the_file_and_its_emptied_folders()
        {
            var (path, hash) = Downloaded("pkg.bin", "package");

            Assert.True(_agent.Run("DeleteDownloadedPackageFileWorker", new { FileName = "pkg.bin", FileHash = hash }));
            Assert.False(File.Exists(path));
            Assert.False(Directory.Exists(Path.Combine(Dir, "Downloads")));
        }

        [Fact]
        public void Install_exe_job_runs_the_downloaded_installer_with_its_arguments()
        {
            string args = Path.Combine(Dir, "args.txt");
            var (setup, hash) = Downloaded("setup.exe", $"#!/bin/sh\necho \"$@\" > '{args}'\n[ \"$3\" != fail ]\n");
            Process.Start("chmod", $"+x \"{setup}\"").WaitForExit();
            object Data(string fileHash, string commandArgs) => new
            {
                FileName = "setup.exe", FileHash = fileHash, FileHashAlgorithm = "Sha256", CommandArgs = commandArgs, InstallLocationArgKey = "/D",
                UseCurrentInstallLocation = true, InstallLocationRegKeyPath = InstallConstants.RegistryKeyName, InstallLocationRegValueName = "ProgramDataPath",
            };

            // A file whose hash is not the job's is not run.
            Assert.False(_agent.Run("InstallExeWorker", Data(new string('0', 64), "/quiet")));
            Assert.False(File.Exists(args));
            // An installer that exits with an error fails the job and stays for a retry.
            Assert.False(_agent.Run("InstallExeWorker", Data(hash, "fail")));
            Assert.Contains("Installation failed for", Posted().ToString());
            Assert.True(File.Exists(setup));

            Assert.True(_agent.Run("InstallExeWorker", Data(hash, "/quiet")));
            // The install location from the registry, its separators trimmed as for "C:\...\" (here the leading '/' too).
            Assert.Equal($"/D {Dir.Trim('/')} /quiet", File.ReadAllText(args).Trim());
            // The installer's folder is cleaned up after a successful install.
            Assert.False(File.Exists(setup));
        }

        [Fact]
        public void Install_agent_job_reports_awaiting_action_while_the_installer_stops_the_agent()
        {
            var (setup, hash) = Downloaded("agent.exe", "#!/bin/sh\nsleep 5\n");
            Process.Start("chmod", $"+x \"{setup}\"").WaitForExit();

            // The agent is stopped (the token cancelled) while its installer still runs: the job awaits the new agent.
            Assert.False(_agent.Run("InstallAgentWorker", new { FileName = "agent.exe", FileHash = hash, FileHashAlgorithm = "Sha256", CommandArgs = "/I" },
                new CancellationTokenSource(TimeSpan.FromSeconds(1.5)).Token));
            Assert.Equal(DistributedActionStatus.AwaitingAction, Posted()["Status"].ToObject<DistributedActionStatus>());
            Assert.True(File.Exists(setup));
        }

        [Fact]
        public void System_assessment_job_needs_the_installed_tool_and_runs_it_in_powershell()
        {
            const string install = @"SOFTWARE\Epic Systems Corporation\Install";
            var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            hklm.DeleteSubKeyTree(install, false);
            Assert.False(_agent.Run("RunSystemAssessmentWorker", new { Context = "ctx" }));
            Assert.Contains("Failed to run system assessment because it's not installed.", Posted().ToString());

            using (var key = hklm.CreateSubKey(install))
                key.SetValue("System Assessment", Dir);
            Write("System Assessment/Invoke-ConfigurationReview.ps1", "Set-Content \"$OutputDirectory/r.xml\" '<r/>'");
            // Stop: no PowerShell under Mono (the PowerShellStandard.Library reference build's PowerShell.Create() gives null).
            Assert.False(_agent.Run("RunSystemAssessmentWorker", new { Context = "ctx" }));
            Assert.Contains("Unexpected error encountered when trying to run system assessment. Value cannot be null.", Posted().ToString());
            hklm.DeleteSubKeyTree(install, false);
        }

        [Fact]
        public void PowerShell_script_job_downloads_the_script_then_runs_it()
        {
            byte[] script = System.Text.Encoding.UTF8.GetBytes("function Invoke-Proof { 'ran' }");
            string hash = string.Concat(SHA256.Create().ComputeHash(script).Select(b => b.ToString("x2")));
            var calls = new List<string>();
            using (var server = _agent.Serve(script, calls))
            {
                Assert.False(_agent.Run("ExecutePowerShellScriptWorker", new
                {
                    ModuleId = 3, ModuleName = "ProofModule", Command = "Invoke-Proof", FileName = "ProofModule.psm1", FileHash = hash, FileHashAlgorithm = "Sha256",
                }));
            }
            Assert.Equal("/api/distributed/v1/downloads/downloadscript/3/1/False token-1 ", calls.Single());
            // Stop: no PowerShell under Mono (as above). The script is removed with its module folder, which stands under
            // the system folder (empty under Mono, so the working directory).
            string posted = Posted().ToString();
            Assert.Contains("Downloaded and verified", posted);
            Assert.Contains("Unexpected error encountered when trying to run command Invoke-Proof. Value cannot be null.", posted);
            Assert.Empty(Directory.GetFileSystemEntries(@"\WindowsPowerShell\v1.0\Modules"));
            Directory.Delete(@"\WindowsPowerShell\v1.0\Modules");
        }

        [Fact]
        public void Windows_installer_jobs_stop_at_msi_dll()
        {
            // Stop: msi.dll (MsiQueryProductState, as the package takes its product code), before the package is read or its
            // signature checked; the file stays.
            var (msi, hash) = Downloaded("app.msi", "msi");
            var files = new Dictionary<string, object> { [hash] = new { FileName = "app.msi" } };
            Assert.False(_agent.Run("WindowsInstaller.InstallMsiWorker", new
            {
                ProductCode = Guid.NewGuid(), MsiFileHash = hash, FilesReferenced = files, InstallDriveProperty = "INSTALLDIR",
                Properties = new Dictionary<string, string> { ["INSTALLDIR"] = Dir },
            }));
            Assert.Contains("preparing to run the action: msi.dll", Posted().ToString());
            Assert.False(_agent.Run("WindowsInstaller.InstallClientPackWorker", new { ProductCode = Guid.NewGuid(), PatchCode = Guid.NewGuid(), Uninstall = true }));
            Assert.Contains("preparing to run the action: msi.dll", Posted().ToString());
            Assert.True(File.Exists(msi));
        }
    }
}
