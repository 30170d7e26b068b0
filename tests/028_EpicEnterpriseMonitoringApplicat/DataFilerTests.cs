using System;
using System.Net;
using System.Text;
using DataFilerServiceHost;
using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Xunit;

namespace Proofs.Tests.EnterpriseMonitoring
{
    [Collection("MonitoringDatabase")]
    public class DataFilerTests
    {
        private static EntryList Load(string value)
        {
            var entries = new EntryList();
            entries.AddAttribute(MonitoringDatabase.LogTypeName, "cpu0", "Load", value);
            return entries;
        }

        // The agents' generated data filer client (the ambassador wraps it in an HMAC behaviour
        // that Mono's WCF cannot apply: ClientRuntime.ClientOperations is not implemented there).
        private static DataFilerServiceClient Client(string url)
            => new DataFilerServiceClient(HICheckCommon.GetBasicHttpBinding(new Uri(url)), new System.ServiceModel.EndpointAddress(url));

        [Fact]
        public void DataFiler_FilesMetricsSentOverSoapAndRaisesTheAlertOfTheThresholdSet()
        {
            MonitoringDatabase.Prepare();
            string host = "proofs-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string url = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            using (DataFilerService.Open(url))
            {
                var client = Client(url);
                int resID = client.RegisterResource(host, "", "", new ResourcePropertiesWrapper { rd = new ResourceProperties { TypeID = ResourceTypes.WindowsHost } });
                Assert.True(resID > 0);

                // The threshold: Load above 90 is red, for this resource.
                var threshold = new AlertDefinitionSet.AlertSeverity { Severity = (short)SeverityLevel.Red, SetName = "Default", OperatorEnum = ConditionOperator.GreaterThan, Threshold = "90", Extent = 0 };
                var slot = new AlertDefinitionSet.AlertTimeSlot { LineNumber = 1, AlertSeverities = { threshold } };
                var context = new AlertDefinitionSet.AlertContext { Context = "*", ClassName = "", LineNumber = 1, AlertTimeSlots = { slot } };
                var set = new AlertDefinitionSet { AlertAttributes = { new AlertDefinitionSet.AlertAttribute { AttrID = MonitoringDatabase.LoadAttrID, ResID = resID, AlertContexts = { context } } } };
                var definitions = new AlertDefinitionDS();
                set.UpdateAlertDefinitionDS(definitions);
                Assert.Equal("", AlertDefinitionALC.SaveData(definitions, "proofs", "session", LockAcquisitionMode.Normal));

                Assert.Equal(0, client.LogData(host, host, "", "", Load("42"), 0));
                Assert.Equal(0L, MonitoringDatabase.Scalar("SELECT count(*) FROM currentalerts WHERE resid = @r AND active", "@r", resID));
                Assert.Equal(0, client.LogData(host, host, "", "", Load("95"), 0));

                Assert.Equal(2L, MonitoringDatabase.Scalar("SELECT count(*) FROM logs WHERE resid = @r", "@r", resID));
                Assert.Equal("95", MonitoringDatabase.Scalar("SELECT value FROM latestvalues WHERE resid = @r AND attrid = @a", "@r", resID, "@a", MonitoringDatabase.LoadAttrID));
                Assert.Equal((short)10, MonitoringDatabase.Scalar("SELECT severity FROM currentalerts WHERE resid = @r AND active", "@r", resID));
            }
        }

        [Fact]
        public void DataFiler_RefusesAnUnknownMachineAndAMalformedMessage()
        {
            MonitoringDatabase.Prepare();
            string url = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            using (DataFilerService.Open(url))
            {
                var client = Client(url);
                string unknown = "unknown-" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Assert.Equal((int)LogDataResultCode.FailedDatabaseOrApplicationError, client.LogData(unknown, unknown, "", "", Load("99"), 0));
                Assert.Equal(0L, MonitoringDatabase.Scalar("SELECT count(*) FROM logs l JOIN resources r ON r.id = l.resid WHERE r.hostname = @h", "@h", unknown));

                // A truncated envelope gets no LogData reply (Mono's listener drops it, .NET faults it); the filer goes on.
                long logs = (long)MonitoringDatabase.Scalar("SELECT count(*) FROM logs");
                using (var web = new WebClient())
                {
                    web.Headers["Content-Type"] = "text/xml; charset=utf-8";
                    web.Headers["SOAPAction"] = "\"urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogData\"";
                    string reply;
                    try { reply = Encoding.UTF8.GetString(web.UploadData(url, Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><LogData"))); }
                    catch (WebException e) { reply = e.Message; }
                    Assert.DoesNotContain("LogDataResponse", reply);
                }
                Assert.Equal(logs, (long)MonitoringDatabase.Scalar("SELECT count(*) FROM logs"));
                Assert.Equal(0, client.Ping());
            }
        }
    }
}
