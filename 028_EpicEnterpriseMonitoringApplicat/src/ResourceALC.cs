/*
 * Answers resource questions by combining cached resource and host rows with the latest logged
 * values and stored management-action definitions. AreEdiInterfacesManageable checks the resource
 * type, the parent host's pull settings, and finally whether the environment version meets a
 * minimum version of the "EDI-RefreshIntfStat" action. FindHostDuplicates scans every host-type
 * resource and logs an error for each row whose host name or FQDN repeats an earlier row. Minimum
 * versions are cached per action name for the lifetime of the instance.
 */
using System;
using System.Collections.Generic;

using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class ResourceALC
    {
        private MiscTableDAC _myMiscTableDAC = null;
        private LogDataDAC _myLogDataDAC = null;
 
        MiscTableDAC MyMiscTableDAC
        {
            get
            {
                if (_myMiscTableDAC == null)
                    _myMiscTableDAC = MiscTableDAC.GetInstance();
                return _myMiscTableDAC;
            }
        }

        LogDataDAC MyLogDataDAC
        {
            get
            {
                if (_myLogDataDAC == null)
                    _myLogDataDAC = LogDataDAC.GetInstance();
                return _myLogDataDAC;
            }
        }

        /// <summary>
        /// Per-instance cache from action name to the minimum versions of its management actions;
        /// filled once per name and never refreshed.
        /// </summary>
        Dictionary<string, List<string>> _actVersions = new Dictionary<string, List<string>>();
        /// <summary>
        /// On the first request for an action, this collects the MinimumVersion of each returned
        /// ManagementAction in query order; later requests return the cached list, including an
        /// empty one.
        /// </summary>
        private List<string> GetActionMinVersions(string action)
        {
            List<string> minVers;
            if (!_actVersions.TryGetValue(action, out minVers))
            {
                minVers = new List<string>();
                foreach (ManagementAction ma in  MyMiscTableDAC.SelectManagementActions(action).Actions)
                    minVers.Add(ma.MinimumVersion);
                _actVersions.Add(action, minVers);
            }
            return minVers;
        }

        /// <summary>
        /// The environment version counts as compatible if it compares at or above (result &gt;= 0)
        /// at least one listed minimum version. If there are two minimums and only the second
        /// satisfies that test, the result is still true. An empty list makes the result false.
        /// </summary>
        private bool IsEdiActionsVersionCompatible(ResourceDS.ResourceRow resource)
        {
            string bvcodeVersion = GetEnvironmentVersion(resource.ID);
            //if bvcode version is unknown it might not have been set yet giving the benefit of the doubt
            //and allowing it to try and sync anyway.
            if (bvcodeVersion == "") return true;

            bool actionSupported = false;
            foreach (string actionMin in GetActionMinVersions("EDI-RefreshIntfStat"))
            {
                if (CommonUtilities.CompareVersions(bvcodeVersion, actionMin) >= 0)
                {
                    actionSupported = true;
                    break;
                }
            }
            if (!actionSupported)
                return false;

            return true;
        }

        /// <summary>
        /// Reads the latest stored value for id 211 on the resource and returns the first row's
        /// Value, or "" when there is no row.
        /// </summary>
        public string GetEnvironmentVersion(int resourceID)
        {
            string bvcodeVersion = "";
            var latestData = MyLogDataDAC.GetLatestValues(resourceID, new int[] { 211 }, false);
            if (latestData.Rows.Count > 0)
                bvcodeVersion = latestData[0].Value;
            return bvcodeVersion;
        }
        
        /// <summary>
        /// Each check is a precondition and returns false as soon as one fails: resource type 3, a
        /// parent host that has a HostRow, pull enabled with a port above 0, and then the version
        /// check.
        /// </summary>
        public bool AreEdiInterfacesManageable(int resourceID)
        {
            var resource = ResourceCacheAccessor.By(resourceID);
            if (resource.ResourceTypeID != 3)
                return false;
            // The null-conditional yields null when there is no parent host, and that is treated
            // the same as a missing HostRow.
            ResourceDS.HostRow metalHostRow = ResourceCacheAccessor.HostParentRow(resource)?.HostRow;
            if (metalHostRow == null)
                return false;
            if (!metalHostRow.EsmpPullEnabled || metalHostRow.EsmpPort <= 0)
                return false;

            return IsEdiActionsVersionCompatible(resource);
        }

        public void FindHostDuplicates()
        {
            var hostTypes = new List<ResourceTypes>();
            foreach (ResourceTypes rt in Enum.GetValues(typeof(ResourceTypes)))
                if (ResourceTypesUtils.IsHost(rt))
                    hostTypes.Add(rt);

            // Both lookups ignore case, so "SRV1" and "srv1" collide. Each keeps the ID of the
            // first row seen with that value, in the cache's enumeration order.
            var hostNames = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var fqdns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (ResourceDS.ResourceRow resourceRow in ResourceCacheAccessor.By(hostTypes.ToArray()))
            {
                string dupedElement = null;
                int dupedWithId = 0;

                if (hostNames.ContainsKey(resourceRow.HostName))
                {
                    dupedElement = resourceRow.HostName;
                    dupedWithId = hostNames[resourceRow.HostName];
                }
                else
                {
                    hostNames.Add(resourceRow.HostName, resourceRow.ID);
                }

                // An FQDN duplicate overrides a host-name duplicate found on the same row, so at
                // most one error is logged per row, and it names the FQDN.
                if (fqdns.ContainsKey(resourceRow.FullyQualifiedDomainName))
                {
                    if (!string.IsNullOrEmpty(resourceRow.FullyQualifiedDomainName))
                    {
                        dupedElement = resourceRow.FullyQualifiedDomainName;
                        dupedWithId = fqdns[resourceRow.FullyQualifiedDomainName];
                    }
                }
                else
                {
                    fqdns.Add(resourceRow.FullyQualifiedDomainName, resourceRow.ID);
                }

                // Duplicates of an empty value are never reported. For example, rows 5 "srv1" and
                // 9 "SRV1" log one error for row 9, naming row 5 and the value "SRV1".
                if (!string.IsNullOrEmpty(dupedElement))
                {
                    CommonALC.LogError(new DuplicateResourceException(resourceRow.ID.ToStringEx(), dupedWithId.ToStringEx(), dupedElement));
                }
            }
        }
    }
}
