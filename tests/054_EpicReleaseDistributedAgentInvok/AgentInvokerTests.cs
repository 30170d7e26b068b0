using System;
using System.Reflection;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.AgentInvoker;
using Microsoft.Win32;
using Proofs.Tests.DistributedClientApi;
using Xunit;
using Application = Epic.Release.Distributed.ClientApi.Application;

namespace Proofs.Tests.DistributedAgentInvoker
{
    [Collection("Satellite agent")]
    public class AgentInvokerTests
    {
        [Fact]
        public void SignalsTheLaunchingApplicationToCloseUnderTheAgentsApiKey()
        {
            // Main's signal, as it gives it before the update when no blocking splash is asked for.
            MethodInfo signal = typeof(IAgentInvokerInput).Assembly.GetType("Epic.Release.Distributed.AgentInvoker.AgentInvoker")
                .GetMethod("SetCloseLaunchingAppKey", BindingFlags.NonPublic | BindingFlags.Static);
            string name = "AgentInvokerReadyToCloseLaunchingApp_" + (int)Application.EpicMonitor;
            SatelliteAgent.Write(key => key.CreateSubKey("Api").DeleteValue(name, false));

            signal.Invoke(null, new object[] { (int)Application.EpicMonitor });

            using (RegistryKey api = SatelliteAgent.Open().OpenSubKey("Api"))
                Assert.Equal(1, api.GetValue(name));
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
            (T)typeof(BlockScreenArguments).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(block);
    }
}
