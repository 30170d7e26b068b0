/*
 * Indexes resource rows by ID and keeps side indexes by resource type, resource group and hash
 * codes of host identity, so callers can find resources by type, by group or by closest host
 * match. Each row passes through MutateLookupItem while the base constructor runs, adding its ID
 * to every matching set. Matching hashes the inputs the same way as stored rows, gathers candidate
 * IDs and checks each candidate row with a predicate before importing it into a new table.
 * PendResources reindexes given rows in place without touching DataTable.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class ResourceLookup : LookupBySingleId<ResourceDS.ResourceDataTable, ResourceDS.ResourceRow>
    {
        /// <summary>
        /// Keys here combine host name or FQDN with instance and environment; _hostHashCodesToIds
        /// uses host name or FQDN alone. These initializers run before the base constructor fills
        /// them.
        /// </summary>
        private readonly Dictionary<int, HashSet<int>> _hashCodesToIds = new Dictionary<int, HashSet<int>>();
        private readonly Dictionary<int, HashSet<int>> _hostHashCodesToIds = new Dictionary<int, HashSet<int>>();
        private readonly Dictionary<ResourceTypes, HashSet<int>> _resourceTypeToId = new Dictionary<ResourceTypes, HashSet<int>>();
        /// <summary>
        /// Group names match ignoring case; ungrouped resources are stored under the empty string.
        /// </summary>
        private readonly Dictionary<string, HashSet<int>> _resourceGroupToId = new Dictionary<string, HashSet<int>>(StringComparer.OrdinalIgnoreCase);

        public ResourceLookup(ResourceDS.ResourceDataTable rows) : base(r => r.ID, rows) { }

        protected override List<ResourceDS.ResourceRow> MutateLookupItem(ResourceDS.ResourceRow row, List<ResourceDS.ResourceRow> item)
        {
            // A row with a non-blank FQDN is registered under two codes, one built from the FQDN
            // and one from the host name, so it can be found by either.
            var potentialHashCodes = GetPotentialHashCodes(row.FullyQualifiedDomainName, row.HostName, row.Instance, row.Environment);
            foreach (var hashCode in potentialHashCodes)
            {
                if (!_hashCodesToIds.ContainsKey(hashCode))
                {
                    _hashCodesToIds[hashCode] = new HashSet<int>();
                }

                _hashCodesToIds[hashCode].Add(row.ID);
            }

            var resourceType = (ResourceTypes)row.ResourceTypeID;
            if (!_resourceTypeToId.ContainsKey(resourceType))
            {
                _resourceTypeToId[resourceType] = new HashSet<int>();
            }

            _resourceTypeToId[resourceType].Add(row.ID);

            var resourceGroup = row.ResourceGroup ?? string.Empty;
            if (!_resourceGroupToId.ContainsKey(resourceGroup))
            {
                _resourceGroupToId[resourceGroup] = new HashSet<int>();
            }

            _resourceGroupToId[resourceGroup].Add(row.ID);

            var potentialHostHashCodes = GetPotentialHostHashCodes(row.FullyQualifiedDomainName, row.HostName);
            foreach (var hashCode in potentialHostHashCodes)
            {
                if (!_hostHashCodesToIds.ContainsKey(hashCode))
                {
                    _hostHashCodesToIds[hashCode] = new HashSet<int>();
                }

                _hostHashCodesToIds[hashCode].Add(row.ID);
            }

            return base.MutateLookupItem(row, item);
        }

        public bool TryGetByTypeIds(ResourceTypes[] resourceTypeIds, out ResourceDS.ResourceDataTable resources)
        {
            resources = new ResourceDS.ResourceDataTable(true);
            foreach (var resourceTypeId in resourceTypeIds)
            {
                // All returns the lookup's own DataTable rather than a copy and ends the loop,
                // discarding rows imported for earlier types.
                if (resourceTypeId == ResourceTypes.All)
                {
                    resources = DataTable;
                    break;                    
                }

                HashSet<int> idsForTypeId;
                if (_resourceTypeToId.TryGetValue(resourceTypeId, out idsForTypeId))
                {
                    foreach (var idForTypeId in idsForTypeId)
                    {
                        SafeImport(resources, Get(idForTypeId));
                    }
                }
            }

            // True only if at least one row was found; with All this is whether DataTable has any
            // rows.
            return resources.Rows.Count > 0;
        }

        public bool TryGetByResourceGroups(string[] resourceGroups, out ResourceDS.ResourceDataTable resources)
        {
            resources = new ResourceDS.ResourceDataTable(true);
            foreach (string resourceGroup in resourceGroups)
            {
                string resourceGroupToSearch = resourceGroup;
                // "[Ungrouped]" in any case, like a null entry, searches the empty-string key
                // where rows without a group were stored.
                if (resourceGroup != null && resourceGroup.Equals("[Ungrouped]", StringComparison.OrdinalIgnoreCase))
                {
                    resourceGroupToSearch = string.Empty;
                }

                HashSet<int> idsForResourceGroup;
                if (_resourceGroupToId.TryGetValue(resourceGroupToSearch ?? string.Empty, out idsForResourceGroup))
                {
                    foreach (var idForResourceGroup in idsForResourceGroup)
                    {
                        SafeImport(resources, Get(idForResourceGroup));
                    }
                }
            }

            return resources.Rows.Count > 0;
        }

        public string[] GetAllResourceGroups()
        {
            // Includes the empty string when any row had no group, and names whose sets
            // PendResources has emptied.
            return _resourceGroupToId.Keys.ToArray();
        }
        
        public ResourceDS.ResourceDataTable GetBestMatches(string fqdn, string hostName, string instance, string environment)
        {
            var potentialHashCodes = GetPotentialHashCodes(fqdn, hostName, instance, environment);
            // Candidates from the hash index must also pass HostsMatch and the instance and
            // environment comparisons, which screens out rows that only share a hash code.
            return GetBestMatchesInternal(
                potentialHashCodes,
                _hashCodesToIds,
                r =>
                    CommonUtilities.HostsMatch(r.HostName, r.FullyQualifiedDomainName, hostName, fqdn)
                    && EqualityHelper.SafeCompareStringsForLookup(r.Instance, instance)
                    && EqualityHelper.SafeCompareStringsForLookup(r.Environment, environment));
        }

        public ResourceDS.ResourceDataTable GetBestMatchesForResourceFamily(string fqdn, string hostName, string instance, string environment)
        {
            var potentialHashCodes = GetPotentialHostHashCodes(fqdn, hostName);
            // For a family, a blank instance or environment matches any value, and a row is
            // skipped when AlertingDisabled is set with no expiration.
            Func<ResourceDS.ResourceRow, bool> shouldAdd = r => CommonUtilities.HostsMatch(r.HostName, r.FullyQualifiedDomainName, hostName, fqdn) &&
                                                                  (string.IsNullOrWhiteSpace(instance) || string.Equals(r.Instance, instance, StringComparison.OrdinalIgnoreCase)) &&
                                                                  (string.IsNullOrWhiteSpace(environment) || string.Equals(r.Environment, environment, StringComparison.OrdinalIgnoreCase)) &&
                                                                  (!r.IsAlertingDisabledExpirationNull() || !r.AlertingDisabled);

            return GetBestMatchesInternal(potentialHashCodes, _hostHashCodesToIds, shouldAdd);
        }

        private ResourceDS.ResourceDataTable GetBestMatchesInternal(List<int> hashCodes, Dictionary<int, HashSet<int>> hashCodeDictionary, Func<ResourceDS.ResourceRow, bool> shouldAdd)
        {
            var toReturn = new ResourceDS.ResourceDataTable(true);
            // Keyed by resource ID so a row hit by both its FQDN and host-name codes appears once.
            var matches = new Dictionary<int, ResourceDS.ResourceRow>();
            foreach (var hashCode in hashCodes)
            {
                HashSet<int> ids;
                if (hashCodeDictionary.TryGetValue(hashCode, out ids))
                {
                    foreach (var id in ids)
                    {
                        var resource = Get(id);
                        if (resource != null)
                        {
                            // Rows without a host name are never returned.
                            if (resource.HostName != null && shouldAdd(resource))
                            {
                                matches[resource.ID] = resource;
                            }
                        }
                    }
                }
            }

            // Results are ordered by ascending ID regardless of hash order.
            var sorted = matches.Values.OrderBy(r => r.ID);
            foreach (var resourcesToAdd in sorted)
            {
                SafeImport(toReturn, resourcesToAdd);
            }
            
            return toReturn;
        }

        private static List<int> GetPotentialHashCodes(string fqdn, string hostName, string instance, string environment)
        {
            var toReturn = new List<int>();

            // Example: fqdn "app1.corp.local" and hostName "app1" give two codes; a blank fqdn
            // gives only the host-name code.
            if (!string.IsNullOrWhiteSpace(fqdn))
            {
                toReturn.Add(EqualityHelper.GetCaseInsensitiveComposite(fqdn, instance, environment));
            }

            // The host-name code is added even when hostName is blank, matching what
            // MutateLookupItem registers for every row.
            toReturn.Add(EqualityHelper.GetCaseInsensitiveComposite(hostName, instance, environment));
            return toReturn;
        }

        private static List<int> GetPotentialHostHashCodes(string fqdn, string hostName)
        {
            var toReturn = new List<int>();

            if (!string.IsNullOrWhiteSpace(fqdn))
            {
                toReturn.Add(EqualityHelper.GetCaseInsensitiveComposite(fqdn));
            }

            toReturn.Add(EqualityHelper.GetCaseInsensitiveComposite(hostName));
            return toReturn;
        }

        private static void SafeImport(DataTable table, DataRow row)
        {
            try
            {
                // Any exception from ImportRow is swallowed, so a row that cannot be imported is
                // simply absent from the result.
                table.ImportRow(row);
            }
            catch
            {
                // the cache can get messed up sometimes
            }
        }

        // This method is used by the resource cache to test pending configuration.
        // It does NOT add the resources to the cache, the caller has to do that.
        public void PendResources(ResourceDS.ResourceRow[] rows)
        {
            foreach (var row in rows)
            {
                // Read before AddToLookup so the old row's type and group can be cleared from
                // their sets.
                var existing = Get(row.ID);
                if (existing != null)
                {
                    HashSet<int> oldIds;
                    if (_resourceTypeToId.TryGetValue((ResourceTypes)existing.ResourceTypeID, out oldIds))
                    {
                        oldIds.Remove(row.ID);
                    }

                    if (_resourceGroupToId.TryGetValue(existing.ResourceGroup ?? string.Empty, out oldIds))
                    {
                        oldIds.Remove(row.ID);
                    }
                }

                // Replace discards the old entry for this ID. Hash-code sets are not cleared, so
                // the ID may stay under the old host codes, but the match predicates recheck the
                // current row, so it is returned only if it still fits.
                AddToLookup(row, true);
            }
        }
    }
}
