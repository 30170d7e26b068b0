using System;
using System.IO;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionData.Locators;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Distributed.OAuth2;
using Epic.Release.Distributed.OpenTelemetry;
using Epic.Release.Monitoring.Distributed;
using Proofs.Tests.DistributedPlugins;
using Xunit;

namespace Proofs.Tests.MonitoringDistributed
{
    public class AccessTokenFileActionTests
    {
        /// <summary>The management server's answer for a machine not authorized as a collector: no token.</summary>
        private sealed class NoTokenRetriever : AutomationObservableBase, IAccessTokenRetriever
        {
            public Task<AccessToken> GetTokenAsync() => Task.FromResult(AccessToken.Empty);
        }

        private static CreateAccessTokenFileActionData Located(string folder, string filePath) => new CreateAccessTokenFileActionData
        {
            LocatorData = new AbsolutePathLocator().ToData(new AbsolutePathInput { LocatorResult = folder }),
            FilePath = filePath
        };

        [Fact]
        public void CodeWorker_BuildsTheActionFromItsSpecification_ItAsksTheAgentsServerForTheToken()
        {
            string folder = ProgramRunner.TempFolder("token");
            DistributedResult result = AgentWorkers.Run<CodeWorker>(
                CodeDataHelper.AsyncBuild<CreateAccessTokenFileActionFactory, CreateAccessTokenFileActionData>(Located(folder, "tokens/t.txt")));

            // No agent is installed here: the token request stops at the agent's sign-in (its registry key).
            Assert.Equal(DistributedActionStatus.Error, result.Status);
            Assert.Contains("at Epic.Release.Distributed.OpenTelemetry.CloudServiceAccessTokenRetriever.GetTokenAsync", AgentWorkers.Text(result));
            Assert.False(Directory.Exists(Path.Combine(folder, "tokens")));
        }

        [Fact]
        public void Action_WritesThePlaceholderUnderTheLocatedFolder_ARootedPathWithALocatorIsRefused()
        {
            string folder = ProgramRunner.TempFolder("token");
            using (new ClientContextFactory(RunType.Console, null, null, false))
            {
                var factory = new CreateAccessTokenFileActionFactory(new NoTokenRetriever(), new CloudServiceAccessTokenFileWriter());

                factory.Build(Located(folder, "tokens/t.txt")).ExecuteAsync().GetAwaiter().GetResult();

                Assert.Equal("<token>", File.ReadAllText(Path.Combine(folder, "tokens", "t.txt")));
                Assert.Throws<ArgumentException>(() => factory.Build(Located(folder, "/etc/t.txt")));
                Assert.Throws<ArgumentException>(() => factory.Build(new CreateAccessTokenFileActionData()));
            }
        }
    }
}
