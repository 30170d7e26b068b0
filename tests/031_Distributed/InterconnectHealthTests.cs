using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Epic.EnterpriseServices.Distributed;
using Epic.Release.Data;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Validation;
using Proofs.Tests.DistributedPlugins;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.InterconnectDistributed
{
    [Collection("IIS")]
    public class InterconnectHealthTests
    {
        /// <summary>
        /// Stands for an older instance's SOAP connectivity service, where the check looks for it: http://localhost (port 80)
        /// under the instance. It answers GetConnectivityInformation with the result it is set to.
        /// </summary>
        private sealed class ConnectivityService : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            public volatile string Answer;

            public ConnectivityService(string instance)
            {
                _listener.Prefixes.Add($"http://localhost:80/{instance}/");
                _listener.Start();
                new Thread(() =>
                {
                    while (_listener.IsListening)
                    {
                        try
                        {
                            HttpListenerContext context = _listener.GetContext();
                            new StreamReader(context.Request.InputStream).ReadToEnd();
                            byte[] body = Encoding.UTF8.GetBytes(
                                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                                "<GetConnectivityInformationResponse xmlns=\"urn:epicsystems-com:Interconnect.2014.Services.Connectivity\">" +
                                "<GetConnectivityInformationResult xmlns:a=\"urn:epicsystems-com:Interconnect.2014.Services.Connectivity\">" +
                                Answer + "</GetConnectivityInformationResult></GetConnectivityInformationResponse></s:Body></s:Envelope>");
                            context.Response.ContentType = "text/xml; charset=utf-8";
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() => _listener.Close();
        }

        private static ValidationResultSet Validate(bool isMcm, params InterconnectValidationInstanceSettings[] instances)
        {
            DistributedResult result = AgentWorkers.Run<ValidationWorker>(ValidationData.Build(typeof(InterconnectValidationSet),
                new InterconnectValidationSettings(instances, "Default Web Site", isMcm)));
            return JsonSerializationHelper.ConvertFromJson<ValidationResultSet>(result.DataString);
        }

        [Fact]
        public void ValidationWorker_JudgesTheJsonHealthCheckAndTheSoapConnectivityTest_OnMcmOnlyTheIisApp()
        {
            using (var web = new LocalWebApp(r => r.Url.AbsolutePath == "/PRD/Services/Connectivity/HealthCheck"
                ? (200, "{\"OverallSuccess\":false,\"ServiceRunning\":true,\"WebServicesOkay\":false,\"QueuesOkay\":true}") : (404, "")))
            using (var soap = new ConnectivityService("TST") { Answer = "<a:Message></a:Message><a:Success>true</a:Success>" })
            {
                LocalIis.Configure(new[] { ("Default Web Site", web.Port, new[] { ("/PRD", ProgramRunner.TempFolder("prd"), "PRDPool") }) }, ("PRDPool", true));

                ValidationResultSet set = Validate(false,
                    new InterconnectValidationInstanceSettings { Name = "PRD", CanUseNewEndpoint = true },
                    new InterconnectValidationInstanceSettings { Name = "TST" });

                // The HTTPS request falls back to HTTP on the site's binding; the instance reports itself unhealthy.
                Assert.Equal("WebReq/PRD=Error; Health/TST=Valid", SetParameters.Summary(set));
                Assert.StartsWith("Health check failed. See http://", set.InnerResults[0].SimpleResult.Description);
                Assert.Contains($":{web.Port}/PRD/StatusPage/Main.aspx", set.InnerResults[0].SimpleResult.Description);

                soap.Answer = "<a:Message>Cache unreachable</a:Message><a:Success>false</a:Success>";
                Assert.Contains("with message: Cache unreachable", Validate(false, new InterconnectValidationInstanceSettings { Name = "TST" }).InnerResults[0].SimpleResult.Description);
            }

            // Where Mono stops: the MCM app check's W3SVC step (the service control manager).
            Assert.Equal("WebApp//TST=Error", SetParameters.Summary(Validate(true, new InterconnectValidationInstanceSettings { Name = "TST" })));
        }
    }
}
