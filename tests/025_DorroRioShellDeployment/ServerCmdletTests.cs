using System;
using System.IO;
using Proofs.Tests.EpicReleaseAdministration;
using Xunit;

namespace Proofs.Tests.ShellDeployment
{
    /// <summary>The cmdlets that reach the web server's counters, its icon compiler and the operational database.</summary>
    public class ServerCmdletTests
    {
        [Fact]
        public void SessionCount_Precompile_AndRegistration_RunUpToWhatThisMachineLacks()
        {
            string dlls = AppDomain.CurrentDomain.BaseDirectory;
            var (output, error, dir) = AdminPwsh.Run(
                "Import-Module '" + Path.Combine(dlls, "DorroRio.Shell.Deployment.dll") + "'; Import-Module '" + Path.Combine(dlls, "Epic.Release.Communication.OperationalDatabase.dll") + "'; " +
                "$env = [pscustomobject]@{Id='PROOFS';Hostname='127.0.0.1';Port=1;FixedKey='K'}; " +
                "Save-AppConnectionConfiguration -Path \"$PWD/AppConnection.config\" -EnvironmentDirectories $PWD -WorkstationId WS1 -Overwrite; " +
                "Export-ECSMECFConfiguration -EnvironmentConfiguration $env -Path \"$PWD/PROOFS.env.config\" -Confirm:$false; " +
                "[DorroRio.Communication.Configuration.EnvironmentConfiguration]::Load(\"$PWD/AppConnection.config\"); " +
                "Get-ECSMHSWebSessionCount -InstanceName HSWeb 3>&1 | % { 'SC: ' + $_ }; " +
                "'PC: ' + (Invoke-ECSMHSWebPrecompileIconLib (Join-Path $PWD aspnet_compiler.exe)); " +
                "try { Set-ECSMHSWebRegistration -EnvironmentConfiguration $env -Version 1.0 } catch { 'SR: ' + $_ }; " +
                "Remove-ECSMHSWebRegistration -EnvironmentConfiguration $env",
                d =>
                {
                    File.WriteAllText(Path.Combine(d, "aspnet_compiler.exe"), "#!/bin/sh\ntouch compiled\n");
                    System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(d, "aspnet_compiler.exe")).WaitForExit();
                });

            // Windows stop: performance counters.
            Assert.Contains("SC: Checking the active session count on instance HSWeb raised an error: Performance Counters are not supported", output);
            Assert.Contains("PC: 0", output);
            Assert.True(File.Exists(Path.Combine(dir, "compiled")));
            // The registration cmdlets connect to the environment given (nothing listens on its port here).
            Assert.Contains("SR: Could not open a connection to PROOFS", output);
            Assert.Contains("missing mandatory parameters: Version", AdminPwsh.Flat(error));
        }
    }
}
