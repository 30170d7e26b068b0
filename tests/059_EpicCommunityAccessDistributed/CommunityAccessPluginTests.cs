using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Epic.CommunityAccess.Distributed;
using Epic.CommunityAccess.Distributed.DistributedActions;
using Epic.Release.Administration.Web;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Communication.OperationalDatabase.OAuth2;
using Epic.Release.Distributed.Actions.Registration;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.DistributedPlugins
{
    public class CommunityAccessPluginTests
    {
        private static (RegistrationResult, string) Register(EpicCareLinkClientRegistrationProvider provider, string token)
        {
            string errors = "";
            provider.ErrorLogged += (s, e) => errors += e.Message.ErrorId;
            return (provider.TryRegisterClientWithTokenAsync(token).GetAwaiter().GetResult(), errors);
        }

        /// <summary>
        /// The agent's job asks the management server for the token (Windows stop: the agent's registry mutex); beyond
        /// it, the provider writes the SSO credentials the token carries, and maps a failed lookup to its error. The
        /// token the server's publish definition makes for an environment nothing answers at is such a failure.
        /// </summary>
        [Fact]
        public void SsoCredentials_FromTheToken_AreWrittenWithoutBom_AnUnreachableEnvironmentIs32012()
        {
            string dir = ProgramRunner.TempFolder("ecl-sso");
            string credentials = Path.Combine(dir, "credentials.txt");
            var model = new RegisterEpicCareLinkClientModel { IisInstanceCredentialsFilePath = credentials, EnvironmentName = "PRD", IisInstanceName = "ECL", ApplicationName = "EpicCareLink", EnvironmentId = 7 };
            Assert.Equal("E:42052", AgentCodeJob.Run(typeof(RegisterEpicCareLinkClientFactory), model).Problems());

            Assert.Equal((RegistrationResult.RegistrationOk, ""), Register(new EpicCareLinkClientRegistrationProvider(model), "{\"Status\":1,\"Message\":\"key=é\"}"));
            Assert.Equal(new byte[] { (byte)'k', (byte)'e', (byte)'y', (byte)'=', 0xC3, 0xA9 }, File.ReadAllBytes(credentials));

            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            var input = new OAuth2RegistrationActionInput(7, new OdbEnvironment { Id = "PRD", Hostname = "127.0.0.1", Port = port, FixedKey = "k" }, "emp", "secret");
            var token = new EpicCareLinkPublishDefinition().GetClientRegistrationToken(input);
            Assert.True(token.Succeeded);
            Assert.Equal((RegistrationResult.RegistrationFailedNoRetry, "32012"), Register(new EpicCareLinkClientRegistrationProvider(model), token.RegistrationToken));
            Assert.Equal("key=é", File.ReadAllText(credentials));
        }

        [Collection("IIS")]
        public class Validation
        {
            /// <summary>
            /// Without SSL required and without a health page, each instance's IIS application is checked, then its login
            /// check page, over http when https finds nothing; a redirect to an error page fails. No instance is refused.
            /// </summary>
            [Fact]
            public void ValidationSet_ChecksTheIisApplicationThenTheLoginPage_AnErrorRedirectFails()
            {
                string root = ProgramRunner.TempFolder("ecl-root");
                LocalIis.Configure(new[] { ("Default Web Site", 80, new[] { ("/EpicCareLink", root, "ECLPool") }) }, ("ECLPool", true));
                var listener = new HttpListener();
                listener.Prefixes.Add("http://+:80/");
                listener.Start();
                string redirect = null;
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext c;
                        try { c = listener.GetContext(); } catch (Exception) { return; }
                        if (redirect != null && c.Request.Url.AbsolutePath.EndsWith("epic_check.asp"))
                            c.Response.Redirect(redirect);
                        c.Response.Close();
                    }
                }) { IsBackground = true }.Start();
                try
                {
                    var settings = new EpicCareLinkValidationSettings { Instances = new[] { new WebApplicationWebsiteModel { Website = "Default Web Site", WebApplicationName = "EpicCareLink" } } };
                    // Windows stop: the IIS check asks the service control manager whether the web publishing service is there.
                    Assert.Equal("WebApp//EpicCareLink=Error; WebReq/EpicCareLink=Valid", SetParameters.Summary(SetParameters.Run(typeof(EpicCareLinkValidationSet), settings)));
                    redirect = "http://localhost/EpicCareLink/common/LoginErr.asp";
                    Assert.Equal("WebApp//EpicCareLink=Error; WebReq/EpicCareLink=Error", SetParameters.Summary(SetParameters.Run(typeof(EpicCareLinkValidationSet), settings)));
                    Assert.Throws<ArgumentNullException>(() => new EpicCareLinkValidationSet(new EpicCareLinkValidationSettings { Instances = new WebApplicationWebsiteModel[0] }));
                }
                finally
                {
                    listener.Close();
                }
            }
        }
    }
}
