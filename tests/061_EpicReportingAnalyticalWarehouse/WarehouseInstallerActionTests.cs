using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Epic.Release.Administration.Web;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.IO;
using Epic.Reporting.Analytical.Warehouse.Distributed;
using Microsoft.Win32;
using Xunit;

namespace Proofs.Tests.DistributedPlugins
{
    public class WarehouseInstallerActionTests
    {
        private const string Key = @"SOFTWARE\Epic\Caboodle";

        private static void WriteSettings(string dir, int port)
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "ConnectionSettings.xml"), $"<ServiceSettings><Settings ServicePort=\"{port}\" Db=\"cab\"/></ServiceSettings>");
        }

        [Fact]
        public void ConnectionFile_IsCopiedFromTheServiceFolderOfTheRegisteredInstall_WithThePortSet_AMissingFileIsRefused()
        {
            string root = ProgramRunner.TempFolder("caboodle"), source = Path.Combine(root, "install"), target = Path.Combine(root, "console");
            WriteSettings(source, 1);
            WriteSettings(Path.Combine(source, "WarehouseExecutionService"), 2);
            Directory.CreateDirectory(target);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Key))
                key.SetValue("InstallDir", source);
            var data = new CaboodleConnectionFileHandlerData
            {
                SourceDirectory = new DistributedFileInfo { RegistryHive = RegistryHive.LocalMachine, RegistryKeyPath = Key, RegistryKeyValueName = "InstallDir" },
                DestinationDirectory = new DistributedFileInfo { DirectoryPath = target },
                ServicePort = 4545,
            };
            try
            {
                Assert.Equal("", AgentCodeJob.Run(typeof(CaboodleConnectionFileHandlerActionFactory), data).Problems());
                XElement settings = XElement.Load(Path.Combine(target, "ConnectionSettings.xml")).Element("Settings");
                Assert.Equal("4545", (string)settings.Attribute("ServicePort"));
                Assert.Equal("cab", (string)settings.Attribute("Db"));

                // An install without a connection file: the copy fails, then the patch finds nothing to load.
                data.SourceDirectory = new DistributedFileInfo { DirectoryPath = Directory.CreateDirectory(Path.Combine(root, "empty")).FullName };
                data.DestinationDirectory = new DistributedFileInfo { DirectoryPath = Path.Combine(root, "other") };
                Assert.Throws<FileNotFoundException>(() => AgentCodeJob.Run(typeof(CaboodleConnectionFileHandlerActionFactory), data));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(Key, false);
            }
        }

        private static LocalExeInfo Exe(string dir, string name, int exitCode)
        {
            File.WriteAllText(Path.Combine(dir, name), $"#!/bin/sh\necho \"$@\" > {name}.ran\nexit {exitCode}\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, name)).WaitForExit();
            return new LocalExeInfo { FilePath = dir, FileName = name, StaticCommandArgs = new[] { "/Uninstall" }, DynamicCommandArgs = new IDistributedFileInfo[0], SuccessStatusCodes = new[] { 0 } };
        }

        /// <summary>
        /// The three uninstall pre-steps and the exe runner start with an exe the maker must have signed: the agent
        /// refuses one that is not (46102), reports no status, and runs nothing after it.
        /// </summary>
        [Fact]
        public void UninstallPreSteps_AndTheExeRunner_RefuseAnUnsignedExe_AndRunNothingAfterIt()
        {
            string dir = ProgramRunner.TempFolder("caboodle-exes");
            LocalExeInfo validation = Exe(dir, "Validate.exe", 0), console = Exe(dir, "Console.exe", 0), start = Exe(dir, "StartInstall.exe", 0);
            var iis = new IisApplicationInstallerSettings("Default Web Site", "/Console", "ConsolePool", new VirtualPathMap());
            var service = new WindowsServiceInstallInfo();
            var inputs = new (System.Type, object)[]
            {
                (typeof(ConsoleUninstallPreStepActionFactory), new ConsoleUninstallPreStepActionInput(validation, console, iis)),
                (typeof(EtlUninstallPreStepActionFactory), new EtlUninstallPreStepActionInput(validation, start, start, service, start, start, start)),
                (typeof(EtlConsoleUninstallPreStepActionFactory), new EtlConsoleUninstallPreStepActionInput(validation, start, start, service, start, start, start, console, iis)),
                (typeof(RunCaboodleLocalExeFactory), validation),
            };
            foreach (var (factory, input) in inputs)
            {
                var messages = AgentCodeJob.Run(factory, input, withJob: true, ignoreWarnings: true);
                Assert.StartsWith("E:4", messages.Problems());
                Assert.Contains("is not signed", string.Join("\n", System.Linq.Enumerable.Select(messages, m => m.Text)));
            }

            Assert.Empty(Directory.GetFiles(dir, "*.ran"));
        }
    }
}
