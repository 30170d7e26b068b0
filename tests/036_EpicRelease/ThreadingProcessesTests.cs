using System;
using Epic.Release.Threading.Processes;
using Xunit;

namespace Proofs.Tests.EpicRelease
{
    public class ThreadingProcessesTests
    {
        [Fact]
        public void ProcessRunner_CapturesOutputAndRefusesFailureCodesAndOverruns()
        {
            var runner = new ProcessRunner();

            IProcessOutput output = runner.Run(new ProcessRunnerInput("/bin/sh") { CommandArgs = "-c \"echo hello; exit 3\"", SuccessStatusCodes = new[] { 0, 3 } });
            Assert.Equal(3, output.ExitCode);
            Assert.Equal("hello", output.StandardOutput.Trim());

            var failed = Assert.Throws<StatusCodeException>(() => runner.Run(new ProcessRunnerInput("/bin/sh") { CommandArgs = "-c \"echo bad 1>&2; exit 3\"" }));
            Assert.Equal(3, failed.ExitCode);
            Assert.Contains("bad", failed.Message);

            Assert.Throws<TimeoutException>(() => runner.RunAsync(new ProcessRunnerInput("/bin/sh") { CommandArgs = "-c \"sleep 5\"", Timeout = TimeSpan.FromMilliseconds(300) }).GetAwaiter().GetResult());
        }
    }
}
