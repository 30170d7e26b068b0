using System;
using System.Linq;
using System.Net;
using System.Text;
using DataFilerServiceHost;
using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth;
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
            entries.AddAttribute(MonitoringDatabase.LogTypeName, "_Total", "% Processor Time", value);
            return entries;
        }

        // The agents' generated data filer client (the ambassador wraps it in an HMAC behaviour
        // that Mono's WCF cannot apply: ClientRuntime.ClientOperations is not implemented there).
        private static DataFilerServiceClient Client(string url)
            => new DataFilerServiceClient(HICheckCommon.GetBasicHttpBinding(new Uri(url)), new System.ServiceModel.EndpointAddress(url));

        private static string NewHost() => "proofs-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        private static ResourcePropertiesWrapper Type(ResourceTypes type) => new ResourcePropertiesWrapper { rd = new ResourceProperties { TypeID = type } };

        /// <summary>A red threshold on the attribute for the resource, as the admin side builds it.</summary>
        internal static AlertDefinitionDS Threshold(int attrID, int resID, string value, ConditionOperator op = ConditionOperator.GreaterThan)
        {
            var threshold = new AlertDefinitionSet.AlertSeverity { Severity = (short)SeverityLevel.Red, SetName = "Default", OperatorEnum = op, Threshold = value, Extent = 0 };
            var slot = new AlertDefinitionSet.AlertTimeSlot { LineNumber = 1, AlertSeverities = { threshold } };
            var context = new AlertDefinitionSet.AlertContext { Context = "*", ClassName = "", LineNumber = 1, AlertTimeSlots = { slot } };
            var definitions = new AlertDefinitionDS();
            new AlertDefinitionSet { AlertAttributes = { new AlertDefinitionSet.AlertAttribute { AttrID = attrID, ResID = resID, AlertContexts = { context } } } }.UpdateAlertDefinitionDS(definitions);
            return definitions;
        }

        [Fact]
        public void DataFiler_FilesMetricsSentOverSoapAndRaisesTheAlertOfTheThresholdSet()
        {
            MonitoringDatabase.Prepare();
            string host = NewHost();
            string url = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            using (DataFilerService.Open(url))
            {
                var client = Client(url);
                int resID = client.RegisterResource(host, "", "", Type(ResourceTypes.WindowsHost));
                Assert.True(resID > 0);

                // The threshold: Load above 90 is red, for this resource.
                Assert.Equal("", AlertDefinitionALC.SaveData(Threshold(MonitoringDatabase.LoadAttrID, resID, "90"), "proofs", "session", LockAcquisitionMode.Normal));

                Assert.Equal(0, client.LogData(host, host, "", "", Load("42"), 0));
                // Old data is filed without alert checks.
                Assert.Equal(0, client.LogOldData(host, host, "", "", Load("97")));
                Assert.Equal(0L, MonitoringDatabase.Scalar("SELECT count(*) FROM currentalerts WHERE resid = @r AND active", "@r", resID));
                Assert.Equal(0, client.LogData(host, host, "", "", Load("95"), 0));

                Assert.Equal(3L, MonitoringDatabase.Scalar("SELECT count(*) FROM logs WHERE resid = @r", "@r", resID));
                Assert.Equal("95", MonitoringDatabase.Scalar("SELECT value FROM latestvalues WHERE resid = @r AND attrid = @a", "@r", resID, "@a", MonitoringDatabase.LoadAttrID));
                Assert.Equal((short)10, MonitoringDatabase.Scalar("SELECT severity FROM currentalerts WHERE resid = @r AND active", "@r", resID));
                // The alert's detail view shows when the latest value came.
                var details = new AlertThresholdALC().GetDetails(resID, MonitoringDatabase.LoadAttrID, "_Total", DateTime.UtcNow, "95", 10);
                Assert.False(details.Rows[0].IsNull("LatestValueTime"));
            }
        }

        // An attribute the admin side adds and a threshold another server process saves, both after this filer read its sets.
        [Fact]
        public void DataFiler_SeesAttributesAndThresholdsSavedAfterItStarted()
        {
            MonitoringDatabase.Prepare();
            MonitoringDatabase.Execute("DELETE FROM attributes WHERE id = 99000001");
            string host = NewHost(), url = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            using (DataFilerService.Open(url))
            {
                var client = Client(url);
                int resID = client.RegisterResource(host, "", "", Type(ResourceTypes.WindowsHost));
                Assert.Equal(0, client.LogData(host, host, "", "", Load("42"), 0));

                MonitoringDatabase.Execute("INSERT INTO attributes (id, logtypeid, name) VALUES (99000001, 608, 'Proofs Queue')");
                var otherServer = AlertDAC.GetNewInstanceWithTransaction(System.Data.IsolationLevel.ReadCommitted);
                otherServer.SaveAlertDefinitions(Threshold(99000001, resID, "5"));
                otherServer.CommitTransaction();
                var entries = new EntryList();
                entries.AddAttribute(MonitoringDatabase.LogTypeName, "_Total", "Proofs Queue", "9");
                Assert.Equal(0, client.LogData(host, host, "", "", entries, 0));

                Assert.Equal((short)10, MonitoringDatabase.Scalar("SELECT severity FROM currentalerts WHERE resid = @r AND attrid = 99000001 AND active", "@r", resID));
            }
        }

        [Fact]
        public void DataFiler_StoresWhatTheAgentsSendAboutTheirHostsAndResources()
        {
            MonitoringDatabase.Prepare();
            string host = NewHost(), url = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            using (DataFilerService.Open(url))
            {
                var client = Client(url);
                int resID = client.RegisterResource(host, "", "", Type(ResourceTypes.WindowsHost));
                Assert.True(client.RegisterResource(host, "Processor", "", Type(ResourceTypes.PerfCounter)) > 0);
                Assert.Equal(1, client.RegisterHost(host, host, "", "", 4242));
                Assert.Equal(1, client.UpdateHostNetworkName(host, host, "", "", "net-" + host));
                Assert.Equal(1, client.UpdateHostHttps(host, host, "", "", true));
                Assert.Equal(resID, client.DisableAlertingOnResource(host, host, "", "", 30, false));
                string State() => (string)MonitoringDatabase.Scalar("SELECT h.name || ' ' || h.pullhttps || ' ' || r.alertingdisabled || ' ' || r.markfordelete " +
                                                                    "FROM resources r JOIN hosts h ON h.resid = r.id WHERE r.id = @r", "@r", resID);
                Assert.Equal($"net-{host} true true false", State());

                Assert.Equal(resID, client.EnableAlertingOnResource(host, host, "", "", false));
                Assert.Equal(resID, client.RemoveResource(host, host, "", ""));
                Assert.Equal($"net-{host} true false true", State());
            }
        }

        [Fact]
        public void AlertTest_AnswersTheThresholdATextValueMeets()
        {
            MonitoringDatabase.Prepare();
            int resID = DataFiler.InternalRegisterResource(NewHost(), "", "", new ResourceProperties { TypeID = ResourceTypes.WindowsHost });
            var definitions = Threshold(60300, resID, "Stopped", ConditionOperator.Equals);

            Assert.Equal((short)10, definitions.Test(60300, resID, 603, DateTime.UtcNow, "cron", "Stopped")?.Severity);
            Assert.Null(definitions.Test(60300, resID, 603, DateTime.UtcNow, "cron", "Running"));
        }

        [Fact]
        public void DataFiler_FilesAMissingValueUnderAPatternThresholdWithoutAnError()
        {
            MonitoringDatabase.Prepare();
            string host = NewHost();
            int resID = DataFiler.InternalRegisterResource(host, "", "", new ResourceProperties { TypeID = ResourceTypes.WindowsHost });
            Assert.Equal("", AlertDefinitionALC.SaveData(Threshold(60300, resID, "Stop", ConditionOperator.Matches), "proofs", "session", LockAcquisitionMode.Normal));
            var entries = new EntryList();
            entries.AddAttribute("ServiceStatus", "cron", "Status", null);

            Assert.Equal(LogDataResultCode.Succeeded, DataFiler.InternalLogData(host, "", "", entries, true));
            Assert.Equal(0L, MonitoringDatabase.Scalar("SELECT count(*) FROM errors WHERE message LIKE '%' || @h || '%' OR payload LIKE '%' || @h || '%'", "@h", host));
        }

        [Fact]
        public void AlertDefinition_ReadsTheStoredTimestampAgeOperator()
            => Assert.Equal(ConditionOperator.TimeStampAge, AlertDefinitionALC.ConvertStringToOperatorEnum("t>="));

        [Fact]
        public void ConfigAlc_LoadsWhatItSavedInUtf8()
        {
            MonitoringDatabase.Prepare();
            var config = new ConfigAlc<RegistrationKeySettings>("ProofsUtf8-" + Guid.NewGuid().ToString("N"), Encoding.UTF8);
            config.SaveSettings(new RegistrationKeySettings { Key = "utf8-key" });
            Assert.Equal("utf8-key", config.LoadSettings().Key);
        }

        [Fact]
        public void OracleConnectionString_ReadsTheServerOfTheConnectionStringSetLast()
        {
            var oracle = ConnectionStringFactory.Build(2, "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=db1)(PORT=1521))(CONNECT_DATA=(SERVICE_NAME=S1)))");
            oracle.ConnectionString = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=db2)(PORT=1522))(CONNECT_DATA=(SERVICE_NAME=S2)))";
            Assert.Equal("db2:1522", oracle.Server);
            Assert.Equal("S2", oracle.Database);
        }

        [Fact]
        public void ServiceHealth_CountsTheActiveAlertsOfTheServicesResources()
        {
            MonitoringDatabase.Prepare();
            int resID = DataFiler.InternalRegisterResource(NewHost(), "", "", new ResourceProperties { TypeID = ResourceTypes.WindowsHost });
            MonitoringDatabase.Execute("INSERT INTO currentalerts (resid, attrid, severity, alertsvrid, active) VALUES (@r, 60300, 10, 0, true)", "@r", resID);
            var rows = new ResourceDS();
            var serviceRow = (ResourceDS.ServiceRow)rows.Tables["Service"].Rows.Add(1, "Proofs", null, null, null, false, null, null, null, DateTime.UtcNow, false);
            var attribute = (ResourceDS.Service_AttributeRow)rows.Tables["Service_Attribute"].Rows.Add(1, 60300, null, 1.0, false, true, true, true);
            var service = new ServiceSettings(serviceRow) { ResourceIDs = { resID }, ServiceAttributes = { new ServiceAttribute(attribute) } };
            service.ServiceEnvironments.Add(new ServiceEnvironment { SourceResourceIDs = new[] { resID }, DestinationResourceIDs = new[] { resID } });

            var health = new ServiceHealthProvider().GetServiceHealth(new[] { service }, 60000, false);

            Assert.Equal(1, health.Single().ServiceResult.ServiceAlertCounts.RedAlertCount);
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
