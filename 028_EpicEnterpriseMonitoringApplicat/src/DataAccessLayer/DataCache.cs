using System;
using System.Collections.Generic;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.LookupModel;

namespace Epic.EnterpriseMonitoring.DataAccessLayer
{
    /// <summary>What a resource is looked up by.</summary>
    public class ResourceLookupModel
    {
        public string FullyQualifiedDomainName { get; set; }

        public string Hostname { get; set; }

        public string Instance { get; set; }

        public string Environment { get; set; }
    }
}

namespace Epic.EnterpriseMonitoring.DataAccessLayer.DataCache
{
    /// <summary>
    /// The resources held in memory with their indexes (ResourceTablesLookup). A lookup that
    /// misses reads the resources again once, so a resource registered since is found.
    /// </summary>
    public static class ResourceCacheAccessor
    {
        private static readonly object Lock = new object();
        private static ResourceTablesLookup _lookup;

        private static ResourceTablesLookup Lookup
        {
            get
            {
                lock (Lock)
                {
                    return _lookup ?? (_lookup = new ResourceTablesLookup(ResourceDAC.GetInstance().GetResourceDS()));
                }
            }
        }

        public static void ResetCache()
        {
            lock (Lock)
            {
                _lookup = null;
            }
        }

        private static T WithReload<T>(Func<ResourceTablesLookup, T> find, Func<T, bool> found)
        {
            var result = find(Lookup);
            if (!found(result))
            {
                ResetCache();
                result = find(Lookup);
            }
            return result;
        }

        public static ResourceDS.ResourceRow By(int resID)
        {
            return WithReload(l => l.Resources.Get(resID), r => r != null);
        }

        public static IEnumerable<ResourceDS.ResourceRow> By(params ResourceTypes[] resourceTypes)
        {
            ResourceDS.ResourceDataTable table;
            return Lookup.Resources.TryGetByTypeIds(resourceTypes, out table) ? table.ToList() : new List<ResourceDS.ResourceRow>();
        }

        public static bool TryBy(int resID, out ResourceDS.ResourceRow resource)
        {
            resource = By(resID);
            return resource != null;
        }

        public static bool TryBy(ResourceLookupModel model, out ResourceDS.ResourceDataTable resources)
        {
            resources = WithReload(l => l.Resources.GetBestMatches(model.FullyQualifiedDomainName, model.Hostname, model.Instance, model.Environment), t => t.Count > 0);
            return resources.Count > 0;
        }

        public static bool TryByFamily(ResourceLookupModel model, out ResourceDS.ResourceDataTable resources)
        {
            resources = WithReload(l => l.Resources.GetBestMatchesForResourceFamily(model.FullyQualifiedDomainName, model.Hostname, model.Instance, model.Environment), t => t.Count > 0);
            return resources.Count > 0;
        }

        /// <summary>The resource of the machine the resource runs on (same host, no instance or environment).</summary>
        public static ResourceDS.ResourceRow HostParentRow(ResourceDS.ResourceRow resource)
        {
            if (resource == null)
            {
                return null;
            }
            var match = Lookup.Resources.GetBestMatches(resource.IsFullyQualifiedDomainNameNull() ? null : resource.FullyQualifiedDomainName, resource.HostName, string.Empty, string.Empty).FirstOrDefault();
            return match == null ? null : By(match.ID);
        }

        /// <summary>The resource of this server (the machine the process runs on).</summary>
        public static ResourceDS.ResourceRow ServerRecord
        {
            get
            {
                var match = WithReload(l => l.Resources.GetBestMatches(null, System.Environment.MachineName, string.Empty, string.Empty), t => t.Count > 0).FirstOrDefault();
                return match == null ? null : By(match.ID);
            }
        }
    }

    /// <summary>A lookup built from the log type data set, kept while that data set stays the same.</summary>
    public abstract class LogTypeLookupCache<TLookup>
    {
        private readonly Func<LogTypeDS, TLookup> _build;
        private LogTypeDS _source;
        private TLookup _lookup;

        protected LogTypeLookupCache(Func<LogTypeDS, TLookup> build)
        {
            _build = build;
        }

        public TLookup Get()
        {
            var ds = LogTypeDAC.GetInstance().GetLogTypeDS();
            lock (this)
            {
                if (_lookup == null || !ReferenceEquals(ds, _source))
                {
                    _lookup = _build(ds);
                    _source = ds;
                }
                return _lookup;
            }
        }
    }

    /// <summary>The log types by name, kept while the log type data set stays the same.</summary>
    public class LogTypeCache : LogTypeLookupCache<LogTypeNameLookup>
    {
        public static readonly LogTypeCache Instance = new LogTypeCache();

        public LogTypeCache() : base(ds => new LogTypeNameLookup(ds.LogType))
        {
        }
    }

    /// <summary>The attributes of the log types by ID and by log type and name.</summary>
    public class LogTypeAttributeCache : LogTypeLookupCache<LogTypeAttributeLookup>
    {
        public static readonly LogTypeAttributeCache Instance = new LogTypeAttributeCache();

        public LogTypeAttributeCache() : base(ds => new LogTypeAttributeLookup(ds.Attribute))
        {
        }
    }

    /// <summary>The alert definitions with their attribute rows indexed by attribute ID.</summary>
    public class AlertDefinitionsAndMap
    {
        private readonly Dictionary<int, List<AlertDefinitionDS.AlertAttributeRow>> _byAttribute;

        public AlertDefinitionsAndMap(AlertDefinitionDS definitions)
        {
            Definitions = definitions;
            _byAttribute = definitions.AlertAttribute.Where(a => !a.Disabled)
                .GroupBy(a => a.AttrID)
                .ToDictionary(g => g.Key, g => g.OrderByDescending(a => a.IsResIDNull() ? int.MinValue : a.ResID)
                                                .ThenByDescending(a => a.IsResGroupNull() ? null : a.ResGroup, StringComparer.OrdinalIgnoreCase).ToList());
        }

        public AlertDefinitionDS Definitions { get; }

        /// <summary>
        /// The enabled definitions of the attribute that apply to the resource or its group or to
        /// any resource: those for the resource first, then for a group, then for all.
        /// </summary>
        public bool TryGetAlertAttribute(int attrID, int resID, string resourceGroup, out IEnumerable<AlertDefinitionDS.AlertAttributeRow> rows)
        {
            List<AlertDefinitionDS.AlertAttributeRow> list;
            if (!_byAttribute.TryGetValue(attrID, out list))
            {
                rows = Enumerable.Empty<AlertDefinitionDS.AlertAttributeRow>();
                return false;
            }
            rows = list.Where(a => (!a.IsResIDNull() && a.ResID == resID)
                                   || (a.IsResIDNull() && !a.IsResGroupNull() && string.Equals(a.ResGroup, resourceGroup, StringComparison.OrdinalIgnoreCase))
                                   || (a.IsResIDNull() && a.IsResGroupNull())).ToList();
            return rows.Any();
        }
    }

    /// <summary>The alert definitions map, kept while AlertDAC keeps the same definitions.</summary>
    public class AlertsCache
    {
        public static readonly AlertsCache Instance = new AlertsCache();

        private AlertDefinitionsAndMap _map;

        public static void ResetCache()
        {
            lock (Instance)
            {
                Instance._map = null;
            }
        }

        public AlertDefinitionsAndMap Get()
        {
            var definitions = AlertDAC.GetInstance().GetAlertDefinitionDS();
            lock (this)
            {
                if (_map == null || !ReferenceEquals(_map.Definitions, definitions))
                {
                    _map = new AlertDefinitionsAndMap(definitions);
                }
                return _map;
            }
        }
    }

    /// <summary>The registered clients, read once each.</summary>
    public class ClientCache
    {
        public static readonly ClientCache Instance = new ClientCache();

        private readonly Dictionary<int, ClientDS.ClientsRow> _clients = new Dictionary<int, ClientDS.ClientsRow>();

        public ClientDS.ClientsRow GetClient(ClientsDAC clientsDAC, int clientID)
        {
            lock (_clients)
            {
                ClientDS.ClientsRow client;
                if (!_clients.TryGetValue(clientID, out client) || client == null)
                {
                    client = clientsDAC.GetClient(clientID);
                    _clients[clientID] = client;
                }
                return client;
            }
        }
    }

    /// <summary>Whether only signed (HMAC) filing is accepted: the key value OnlySecureFiling, re-read each minute.</summary>
    public class OnlySecureFilingCache
    {
        public static readonly OnlySecureFilingCache Instance = new OnlySecureFilingCache();

        private bool _value;
        private DateTime _readAt = DateTime.MinValue;

        public bool Get(MiscTableDAC miscTableDAC, Action<Exception> errorLogger)
        {
            lock (this)
            {
                if (DateTime.UtcNow - _readAt > TimeSpan.FromMinutes(1))
                {
                    try
                    {
                        bool value;
                        _value = bool.TryParse(miscTableDAC.SelectKeyValue("OnlySecureFiling"), out value) && value;
                        _readAt = DateTime.UtcNow;
                    }
                    catch (Exception ex)
                    {
                        errorLogger(ex);
                    }
                }
                return _value;
            }
        }
    }
}
