using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.DataAccessLayer
{
    /// <summary>
    /// Resources, their hosts, types and tags, and the service health settings kept with them.
    /// </summary>
    public class ResourceDAC : DataAccessBase
    {
        private static readonly ResourceDAC Instance = new ResourceDAC();

        private const string ResourceColumns = "id, hostname, fullyqualifieddomainname, instance, environment, resourcetypeid, resourcegroup, displayname, longname, " +
                                               "alertingdisabled, alertingdisabledexpiration, monitoringdisabled, monitoringinterval, markfordelete, maxtimestamp";

        public static ResourceDAC GetInstance() => Instance;

        /// <summary>All resources with their hosts and the resource types.</summary>
        public ResourceDS GetResourceDS()
        {
            var ds = new ResourceDS();
            ds.EnforceConstraints = false;
            Fill(ds.ResourceType, "SELECT id, name FROM resourcetypes ORDER BY id");
            Fill(ds.Host, "SELECT * FROM hosts ORDER BY resid");
            Fill(ds.Resource, $"SELECT {ResourceColumns} FROM resources ORDER BY id");
            return ds;
        }

        public ResourceDS.ResourceDataTable GetResources()
        {
            return GetResourceDS().Resource;
        }

        public ResourceDS.ResourceTypeDataTable GetResourceTypes()
        {
            return Fill(new ResourceDS().ResourceType, "SELECT id, name FROM resourcetypes ORDER BY id");
        }

        public ResourceDS.ResourceRow SelectResource(string hostName, string instance, string environment)
        {
            return SelectResource(null, hostName, instance, environment);
        }

        /// <summary>The resource of the host (matched by FQDN or host name), instance and environment.</summary>
        public ResourceDS.ResourceRow SelectResource(string fullyQualifiedDomainName, string hostName, string instance, string environment)
        {
            var ds = new ResourceDS { EnforceConstraints = false };
            Fill(ds.Resource, $"SELECT {ResourceColumns} FROM resources WHERE " +
                              "(lower(hostname) = lower(@hostname) OR (coalesce(@fqdn, '') <> '' AND lower(fullyqualifieddomainname) = lower(@fqdn))) " +
                              "AND lower(instance) = lower(@instance) AND lower(environment) = lower(@environment) ORDER BY id",
                "@hostname", hostName ?? string.Empty, "@fqdn", fullyQualifiedDomainName ?? string.Empty, "@instance", instance ?? string.Empty, "@environment", environment ?? string.Empty);
            Fill(ds.Host, "SELECT * FROM hosts WHERE resid = ANY(@ids)", "@ids", ds.Resource.Select(r => r.ID).ToArray());
            return ds.Resource.FirstOrDefault();
        }

        public ResourceDS.ResourceDataTable SelectResourcesByMachineAndType(string fullyQualifiedDomainName, string hostName, ResourceTypes type)
        {
            return Fill(new ResourceDS().Resource, $"SELECT {ResourceColumns} FROM resources WHERE resourcetypeid = @type AND " +
                                                   "(lower(hostname) = lower(@hostname) OR (coalesce(@fqdn, '') <> '' AND lower(fullyqualifieddomainname) = lower(@fqdn))) ORDER BY id",
                "@type", (int)type, "@hostname", hostName ?? string.Empty, "@fqdn", fullyQualifiedDomainName ?? string.Empty);
        }

        /// <summary>
        /// Adds the resource, or updates the registered one with the properties given (a property
        /// of -1 or null keeps the stored value); returns its ID.
        /// </summary>
        public int RegisterResource(string hostName, string instance, string environment, ResourceProperties resDetails)
        {
            var existing = SelectResource(resDetails.FullyQualifiedDomainName, hostName, instance, environment);
            object Flag(int value) => value < 0 ? (object)null : value != 0;
            if (existing == null)
            {
                var id = Scalar("INSERT INTO resources (hostname, fullyqualifieddomainname, instance, environment, resourcetypeid, resourcegroup, displayname, longname, " +
                                "alertingdisabled, monitoringdisabled, monitoringinterval, markfordelete) VALUES (@hostname, @fqdn, @instance, @environment, @type, @group, @displayname, @longname, " +
                                "coalesce(@alertingdisabled, false), coalesce(@monitoringdisabled, false), @interval, coalesce(@markfordelete, false)) RETURNING id",
                    "@hostname", hostName, "@fqdn", resDetails.FullyQualifiedDomainName ?? string.Empty, "@instance", instance, "@environment", environment,
                    "@type", (int)resDetails.TypeID, "@group", resDetails.Group, "@displayname", resDetails.DisplayName ?? string.Empty,
                    "@longname", string.Join("\\", new[] { hostName, instance, environment }.Where(p => !string.IsNullOrEmpty(p))),
                    "@alertingdisabled", Flag(resDetails.AlertingDisabled), "@monitoringdisabled", Flag(resDetails.Disabled),
                    "@interval", resDetails.MonitoringInterval < 0 ? (object)null : resDetails.MonitoringInterval, "@markfordelete", Flag(resDetails.MarkedForDelete));
                return Convert.ToInt32(id);
            }
            Execute("UPDATE resources SET fullyqualifieddomainname = CASE WHEN coalesce(@fqdn, '') = '' THEN fullyqualifieddomainname ELSE @fqdn END, " +
                    "resourcetypeid = @type, resourcegroup = coalesce(@group, resourcegroup), displayname = coalesce(@displayname, displayname), " +
                    "alertingdisabled = coalesce(@alertingdisabled, alertingdisabled), monitoringdisabled = coalesce(@monitoringdisabled, monitoringdisabled), " +
                    "monitoringinterval = coalesce(@interval, monitoringinterval), markfordelete = coalesce(@markfordelete, markfordelete) WHERE id = @id",
                "@id", existing.ID, "@fqdn", resDetails.FullyQualifiedDomainName, "@type", (int)resDetails.TypeID, "@group", resDetails.Group,
                "@displayname", resDetails.DisplayName, "@alertingdisabled", Flag(resDetails.AlertingDisabled), "@monitoringdisabled", Flag(resDetails.Disabled),
                "@interval", resDetails.MonitoringInterval < 0 ? (object)null : resDetails.MonitoringInterval, "@markfordelete", Flag(resDetails.MarkedForDelete));
            return existing.ID;
        }

        public void UpsertHost(string hostName, int resID, int pullListenerPort)
        {
            if (UpdateHost(resID, pullListenerPort) < 1)
            {
                InsertHost(hostName, resID, pullListenerPort);
            }
        }

        public int UpdateHost(int resID, int pullListenerPort)
        {
            return Execute("UPDATE hosts SET pulllistenerport = @port WHERE resid = @resid", "@resid", resID, "@port", pullListenerPort);
        }

        public void InsertHost(string hostName, int resID, int pullListenerPort)
        {
            Execute("INSERT INTO hosts (resid, name, pulllistenerport) VALUES (@resid, @name, @port)", "@resid", resID, "@name", hostName, "@port", pullListenerPort);
        }

        public void UpsertHostEsmp(string hostName, int resID, int esmpPort)
        {
            Execute("INSERT INTO hosts (resid, name, esmpport) VALUES (@resid, @name, @port) ON CONFLICT (resid) DO UPDATE SET esmpport = EXCLUDED.esmpport",
                "@resid", resID, "@name", hostName, "@port", esmpPort);
        }

        public int UpdateWebAppHost(string hostName, int resID, int port, bool useHttps)
        {
            return Execute("UPDATE hosts SET name = @name, pulllistenerport = @port, pullhttps = @https WHERE resid = @resid",
                "@resid", resID, "@name", hostName, "@port", port, "@https", useHttps);
        }

        public void InsertWebAppHost(string hostName, int resID, int port, bool useHttps)
        {
            Execute("INSERT INTO hosts (resid, name, pulllistenerport, pullhttps) VALUES (@resid, @name, @port, @https)",
                "@resid", resID, "@name", hostName, "@port", port, "@https", useHttps);
        }

        /// <summary>Sets the network name and the https flag of the resource's host row (each where given); the rows changed.</summary>
        public int UpdateHostNetworkNameAndHttps(int resID, string networkName, bool? useHttps)
        {
            return Execute("UPDATE hosts SET name = coalesce(@name, name), pullhttps = coalesce(@https, pullhttps) WHERE resid = @resid",
                "@resid", resID, "@name", networkName, "@https", useHttps);
        }

        /// <summary>Sets or clears alerting disabled; a duration in minutes sets when it expires, none means until cleared.</summary>
        public void UpdateAlertingDisabled(int resID, bool alertingDisabled, int? durationInMinutes)
        {
            Execute("UPDATE resources SET alertingdisabled = @disabled, alertingdisabledexpiration = " +
                    "CASE WHEN @disabled AND @minutes::int IS NOT NULL THEN (now() at time zone 'utc') + make_interval(mins => @minutes::int) ELSE NULL END WHERE id = @id",
                "@id", resID, "@disabled", alertingDisabled, "@minutes", durationInMinutes);
        }

        public void UpdateMarkForDelete(int resID, bool marked)
        {
            Execute("UPDATE resources SET markfordelete = @marked WHERE id = @id", "@id", resID, "@marked", marked);
        }

        /// <summary>Stores on each resource the time of its latest filed record.</summary>
        public void UpdateAllMaxTimeStamps()
        {
            Execute("UPDATE resources r SET maxtimestamp = l.maxtime FROM (SELECT resid, max(timestamp) AS maxtime FROM logs GROUP BY resid) l WHERE l.resid = r.id");
        }

        /// <summary>The other member of the resource's high-availability pair, or 0.</summary>
        public int GetHAPartner(int resID)
        {
            var id = Scalar("SELECT CASE WHEN primaryresid = @resid THEN secondaryresid ELSE primaryresid END FROM hapairs WHERE primaryresid = @resid OR secondaryresid = @resid LIMIT 1",
                "@resid", resID);
            return id == null ? 0 : Convert.ToInt32(id);
        }

        /// <summary>The resource that audit entries of the monitoring system itself are kept under, or 0.</summary>
        public int GetSPAuditResID()
        {
            var id = Scalar("SELECT id FROM resources WHERE resourcetypeid = @type ORDER BY id LIMIT 1", "@type", (int)ResourceTypes.WCFService);
            return id == null ? 0 : Convert.ToInt32(id);
        }

        public ResourceDS.TagDataTable GetTags()
        {
            return GetTags(null);
        }

        public ResourceDS.TagDataTable GetTags(int? commandTimeout)
        {
            return Fill(new ResourceDS().Tag, commandTimeout, "SELECT * FROM tags ORDER BY tagid");
        }

        public int SelectResourceTag(int resID, int tagID)
        {
            return Convert.ToInt32(Scalar("SELECT count(*) FROM resourcetags WHERE resid = @resid AND tagid = @tagid", "@resid", resID, "@tagid", tagID));
        }

        public void SelsertResourceTag(int resID, int tagID)
        {
            Execute("INSERT INTO resourcetags (resid, tagid, enabled) VALUES (@resid, @tagid, true) ON CONFLICT (resid, tagid) DO NOTHING", "@resid", resID, "@tagid", tagID);
        }

        public void EnableResourceTag(int resID, int tagID)
        {
            Execute("UPDATE resourcetags SET enabled = true WHERE resid = @resid AND tagid = @tagid", "@resid", resID, "@tagid", tagID);
        }

        public void DisableResourceTag(int resID, int tagID)
        {
            Execute("UPDATE resourcetags SET enabled = false WHERE resid = @resid AND tagid = @tagid", "@resid", resID, "@tagid", tagID);
        }

        public ResourceDS.ServiceDataTable GetServices()
        {
            return GetServices(null);
        }

        public ResourceDS.ServiceDataTable GetServices(int? commandTimeout)
        {
            return Fill(new ResourceDS().Service, commandTimeout, "SELECT * FROM services ORDER BY serviceid");
        }

        public ResourceDS.Service_TagDataTable GetServiceResourceTags(int[] serviceIDs, int? commandTimeout)
        {
            return Fill(new ResourceDS().Service_Tag, commandTimeout, "SELECT * FROM servicetags WHERE serviceid = ANY(@ids) AND NOT isenvironmenttype", "@ids", serviceIDs);
        }

        public ResourceDS.Service_TagDataTable GetServiceEnvironmentTags(int[] serviceIDs, int? commandTimeout)
        {
            return Fill(new ResourceDS().Service_Tag, commandTimeout, "SELECT * FROM servicetags WHERE serviceid = ANY(@ids) AND isenvironmenttype", "@ids", serviceIDs);
        }

        public ResourceDS.Service_AttributeDataTable GetServiceAttributes(int[] serviceIDs, int? commandTimeout)
        {
            return Fill(new ResourceDS().Service_Attribute, commandTimeout, "SELECT * FROM serviceattributes WHERE serviceid = ANY(@ids)", "@ids", serviceIDs);
        }

        public ResourceDS.Service_MessageDataTable GetServiceMessages(int[] serviceIDs, int? commandTimeout)
        {
            return Fill(new ResourceDS().Service_Message, commandTimeout, "SELECT * FROM servicemessages WHERE serviceid = ANY(@ids)", "@ids", serviceIDs);
        }

        public void DeleteServiceMessage(int serviceID, int envTypeTagID)
        {
            Execute("DELETE FROM servicemessages WHERE serviceid = @serviceid AND tagid = @tagid", "@serviceid", serviceID, "@tagid", envTypeTagID);
        }

        /// <summary>
        /// The resources carrying every one of the tags (only enabled tag links where asked), of
        /// the resource type where one is given.
        /// </summary>
        public List<int> GetResourceIDsForTags(int[] tagIDs, bool enabledOnly, int? resourceTypeID, int? commandTimeout)
        {
            var table = Fill(new DataTable(), commandTimeout,
                "SELECT r.id FROM resources r WHERE (@type::int IS NULL OR r.resourcetypeid = @type::int) AND " +
                "(SELECT count(DISTINCT rt.tagid) FROM resourcetags rt WHERE rt.resid = r.id AND rt.tagid = ANY(@tags) AND (rt.enabled OR NOT @enabledonly)) = @count ORDER BY r.id",
                "@type", resourceTypeID, "@tags", tagIDs, "@enabledonly", enabledOnly, "@count", (long)tagIDs.Distinct().Count());
            return table.Rows.Cast<DataRow>().Select(r => (int)r[0]).ToList();
        }
    }
}
