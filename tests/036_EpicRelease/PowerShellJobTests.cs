using System;
using Xunit;

namespace Proofs.Tests.EpicRelease
{
    public class PowerShellJobTests
    {
        private const string Counter = "$c = [pscustomobject]@{Name='Requests';HelpText='h';CounterType='NumberOfItems32'}; ";

        [Fact]
        public void InstallECSMCounter_AsPrerequisiteUnderWhatIf_SimulatesReportsRebootAndRelaysTheManagersError()
        {
            var (output, error) = Pwsh.Run(Counter +
                "Add-ECSMCounter -Name EpicProofs -HelpText h -Counter $c -AsPrerequisite -WhatIf -Verbose *>&1 | Out-String -Width 300");

            Assert.Contains("What if: Installing performance counter category EpicProofs.", output);
            Assert.Contains("RebootRequired", output);
            Assert.Contains("True", output);
            // Windows' performance counters stop here; the manager's error reaches the cmdlet through CmdletObserver.
            Assert.Contains("Performance Counters are not supported on this platform", output);
        }

        [Fact]
        public void TestECSMCounter_WritesNoResultWhenTheCheckFails_AndRefusesAMissingMandatoryArgument()
        {
            var (output, error) = Pwsh.Run(Counter +
                "$r = Test-ECSMCounter EpicProofs -HelpText h -Counter $c -AsPrerequisite -CompatibleCounter $c -ErrorVariable e -ErrorAction SilentlyContinue; " +
                "'results=' + @($r).Count; 'errors=' + $e.Count; Test-ECSMCounter -Name EpicProofs -Counter $c");

            Assert.Contains("results=0", output);
            Assert.Contains("errors=1", output);
            Assert.Contains("missing mandatory parameters: HelpText", string.Join(" ", error.Split(new[] { ' ', '\n', '\r', '|' }, StringSplitOptions.RemoveEmptyEntries)));
        }

        [Fact]
        public void CredentialHelper_ConvertsPlainAndSecureStringsAndPSCredentials()
        {
            var (output, error) = Pwsh.Run(
                "$h = [Epic.Release.Security.CredentialHelper]; $cred = $h::PlainToPSCred('ad\\user', 'pa55'); [string]$p = ''; " +
                "'user=' + $h::PSCredToPlain($cred, [ref]$p) + ';pass=' + $p; " +
                "'secure=' + $h::SecureToPlain($h::PlainToSecure('s3cret')); " +
                "$sql = $h::GetSqlCredential('sa', 'x'); 'sql=' + $sql.UserId + ';' + $sql.Password.IsReadOnly()");

            Assert.True(error.Length == 0, error);
            Assert.Contains("user=ad\\user;pass=pa55", output);
            Assert.Contains("secure=s3cret", output);
            Assert.Contains("sql=sa;True", output);
        }

        [Fact]
        public void TrustedHostConfiguration_ReadsThePolicyAndStopsAtTheElevationCheckBeforeWSMan()
        {
            var (output, error) = Pwsh.Run(
                "$t = [Epic.Release.Remoting.TrustedHostConfiguration]; 'gpo=' + $t::IsGroupPolicySet(); " +
                "try { $t::Add('host1') } catch { 'stop=' + $_.Exception.InnerException.GetType().Name }");

            Assert.Contains("gpo=False", output);
            // Windows' principal (then WSMan:) is where this machine stops.
            Assert.Contains("stop=PlatformNotSupportedException", output);
        }
    }
}
