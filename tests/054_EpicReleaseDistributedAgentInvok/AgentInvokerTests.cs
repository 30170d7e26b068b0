using System;
using System.IO;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.AgentInvoker;
using Xunit;
using Application = Epic.Release.Distributed.ClientApi.Application;

namespace Proofs.Tests.DistributedAgentInvoker
{
    public class AgentInvokerTests
    {
        private static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Epic.Release.Distributed.AgentInvoker.exe");

        [Fact]
        public void InvokerUnderMonoStopsAtStartupOnPresentationCore()
        {
            string registry = ProgramRunner.TempFolder("agentinvoker-registry");
            string api = Path.Combine(registry, "LocalMachine", "software", "epic systems corporation", "satellite", "api");
            Directory.CreateDirectory(api);

            var p = ProgramRunner.Start("mono", "\"" + Exe + "\" -Application EpicMonitor -MillisecondsWaitTimeout 1000",
                AppDomain.CurrentDomain.BaseDirectory, ("MONO_REGISTRY_PATH", registry));
            string err = p.StandardError.ReadToEnd() + p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(60000));

            Assert.NotEqual(0, p.ExitCode);
            Assert.Contains("PresentationCore", err);
            Assert.False(File.Exists(Path.Combine(api, "values.xml")));
        }

        [Fact]
        public void ArgumentsParseStrictlyAndBadOnesFallBackToTheBlockScreenSettings()
        {
            var input = (IAgentInvokerInput)Activator.CreateInstance(typeof(IAgentInvokerInput).Assembly.GetType("Epic.Release.Distributed.AgentInvoker.AgentInvokerInput"), true);

            IParsedArguments parsed = input.ParseCommandLineParameters(new[] { "-Application", "EpicMonitor", "-MillisecondsWaitTimeout", "90000000" });
            Assert.True(parsed.TryGet("Application", out Application app));
            Assert.Equal(Application.EpicMonitor, app);
            Assert.True(parsed.TryGet("MillisecondsWaitTimeout", out TimeSpan timeout));
            Assert.Equal(TimeSpan.FromDays(1), timeout);

            string[] bad = { "-Application", "WarpDrive", "-SucceedAppPath", "/no/such/app.exe", "-blockUserInteraction", "-agentInvokerErrorText", "Call us" };
            Assert.Null(input.ParseCommandLineParameters(bad));
            BlockScreenArguments block = input.ParseBlockScreenArgs(bad);
            Assert.Equal(Application.WarpDrive, Get<Application>(block, "Application"));
            Assert.True(Get<bool>(block, "BlockUserInteraction"));
            Assert.False(Get<bool>(block, "ShowSplashImage"));
            Assert.Equal("Call us", Get<string>(block, "ErrorText"));
        }

        private static T Get<T>(BlockScreenArguments block, string name) =>
            (T)typeof(BlockScreenArguments).GetProperty(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(block);
    }
}
