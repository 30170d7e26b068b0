/*
 * Computes health results for monitored services by combining current alert severities from the
 * data access layer with each service's attribute and environment settings. GetServiceHealth
 * filters the settings, loads log types and attributes once, and fetches current severities for
 * each service. It also splits off the recently satisfied ones as "new". AddResultForService then
 * builds one ServiceHealthResult per environment, with counts per severity level, tallies per
 * resource and per attribute, and a service score. SetServiceEnvironmentMessage turns that result
 * into one EnvironmentHealthResult per enabled destination resource, with a message taken from an
 * active override or from testing the score against alert definitions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using static Epic.EnterpriseMonitoring.ApplicationData.LogTypeDS;
using static Epic.EnterpriseMonitoring.ApplicationData.ResourceDS;
using System;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;
using static Epic.EnterpriseMonitoring.ApplicationData.AlertDS;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    /// <summary>
    /// Class to gather Service Health
    /// </summary>
    public class ServiceHealthProvider : IServiceHealthProvider
    {
        /// <summary>
        /// Matches the signature of the alert-definition test used to grade the summary score;
        /// callers here check its result for null before reading a severity.
        /// </summary>
        public delegate AlertDefinitionDS.AlertSeverityRow AlertDefinitionTester(AlertDefinitionDS alertDefDS,
            int attributeId, int resourceId, int logTypeId, DateTime timeStamp, string context, string value);

        private readonly ResourceDAC _myResourceDAC;
        private readonly LogTypeDAC _myLogTypeDAC;
        private readonly AlertDAC _myAlertDAC;
        private readonly AlertDefinitionTester _myAlertTester;
        /// <summary>
        /// Looks up a resource row by ID; used to name resource tallies and to read the host,
        /// instance, environment and disabled flags of destinations.
        /// </summary>
        private readonly Func<int, ResourceRow> _resourceRetrievalDelegate;

        /// <summary>
        /// Wires the singleton data access objects, AlertDefinitionALC.Test as the tester, and
        /// cache-backed resource lookup.
        /// </summary>
        public ServiceHealthProvider() :
            this(ResourceDAC.GetInstance(), LogTypeDAC.GetInstance(), AlertDAC.GetInstance(), ApplicationLogic.AlertDefinitionALC.Test, 
            ResourceRetrieval)
        {
        }

        private static ResourceRow ResourceRetrieval(int resID)
        {
            // Reads from the resource cache rather than through ResourceDAC.
            return ResourceCacheAccessor.By(resID);
        }

        /// <summary>
        /// Lets each dependency be substituted; a null argument throws ArgumentNullException here,
        /// not on first use.
        /// </summary>
        internal ServiceHealthProvider(ResourceDAC resDac, LogTypeDAC logTypeDac, AlertDAC alertDac, 
            AlertDefinitionTester alertTester, Func<int, ResourceRow> resourceRetrieval)
        {
            _myResourceDAC = resDac ?? throw new ArgumentNullException(nameof(resDac));
            _myLogTypeDAC = logTypeDac ?? throw new ArgumentNullException(nameof(logTypeDac));
            _myAlertDAC = alertDac ?? throw new ArgumentNullException(nameof(alertDac));
            _myAlertTester = alertTester ?? throw new ArgumentNullException(nameof(alertTester));
            _resourceRetrievalDelegate = resourceRetrieval ?? throw new ArgumentNullException(nameof(resourceRetrieval));
        }

        /// <summary>
        /// Gathers all Service Health Results
        /// </summary>
        public IReadOnlyList<IEnvironmentHealthResult> GetServiceHealth(IReadOnlyList<IServiceSettings> allSettings,
            int frequencyMS, bool includeDisabledServices)
        {
            var healthResults = new List<IEnvironmentHealthResult>();

            // With includeDisabledServices true the list is used as given; otherwise services
            // flagged Disabled are dropped.
            var serviceSettings = includeDisabledServices
                ? allSettings
                : allSettings.Where(s => includeDisabledServices || !s.Disabled).ToList();

            // An empty selection returns an empty list without any data access.
            if (serviceSettings.Count > 0)
            {
                // One timestamp shared by every service, so all results and the "new" window use
                // the same reference time.
                var fileTime = DateTime.UtcNow;

                // Loaded once per call and reused only to build display names for attribute
                // tallies.
                var allLogTypes = _myLogTypeDAC.GetLogTypes();
                var allAttributes = _myLogTypeDAC.GetAttributes();

                foreach (ServiceSettings service in serviceSettings)
                {
                    // One query covers all of the service's resources and monitored attributes;
                    // filtering by environment, level and context happens later in
                    // GetSeverityRows.
                    var allCurrentAlertSeverities = _myAlertDAC
                        .GetCurrentAlertSeverities(service.ResourceIDs.ToArray(),
                            service.ServiceAttributes.Select(a => a.AttrID).ToArray()).ToList();

                    // A row is "new" when it has a SatisfiedSince after fileTime minus
                    // frequencyMS; with frequencyMS 60000, a row satisfied 30 seconds before
                    // fileTime counts, one satisfied 90 seconds before does not.
                    var allNewAlertSeverities =
                        allCurrentAlertSeverities.Where(
                            a =>
                                !a.IsSatisfiedSinceNull() &&
                                a.SatisfiedSince > fileTime.AddMilliseconds(-frequencyMS)).ToList();

                    AddResultForService(service, healthResults,
                        allCurrentAlertSeverities, allNewAlertSeverities, allLogTypes, allAttributes, fileTime);
                }
            }

            return healthResults;
        }

        /// <summary>
        /// Adds Results for Specified Service
        /// </summary>
        private void AddResultForService(ServiceSettings service, List<IEnvironmentHealthResult> healthResults,
            List<CurrentAlertSeverityRow> allCurrentAlertSeverities, List<CurrentAlertSeverityRow> allNewAlertSeverities,
            LogTypeDataTable allLogTypes, AttributeDataTable allAttributes, DateTime fileTime)
        {
            foreach (ServiceEnvironment serviceEnv in service.ServiceEnvironments)
            {
                // An environment without source resources is skipped entirely, so its destinations
                // receive no result.
                if (serviceEnv.SourceResourceIDs.Count == 0) continue;

                var serviceHealthResult = new ServiceHealthResult(service.DisplayName, fileTime);

                // Keyed by ID and shared across all severity levels, so one resource or attribute
                // accumulates counts for every level.
                var attributeAlertCounts = new Dictionary<int, IAlertCounts>();
                var resourceAlertCounts = new Dictionary<int, IAlertCounts>();

                // Visits every SeverityLevel value above zero in enum order; the order matters to
                // the score, because deductions stop once it reaches zero.
                foreach (var sevLvl in Enum.GetValues(typeof(SeverityLevel)).Cast<SeverityLevel>().Where(level => level > 0))
                {
                    // Only attributes that include this level take part; an empty ContextMatch
                    // maps to null, meaning any context matches. ToDictionary throws if
                    // ServiceAttributes repeats an AttrID.
                    var attributeMatches = service.ServiceAttributes
                        .Where(a => SeverityLevelIncluded(sevLvl, a))
                        .ToDictionary(a => a.AttrID,
                            a => string.IsNullOrEmpty(a.ContextMatch) ? null : new Regex(a.ContextMatch));

                    var svcSevCurRows = GetSeverityRows(attributeMatches, serviceEnv, allCurrentAlertSeverities, sevLvl);
                    var svcSevNewRows = GetSeverityRows(attributeMatches, serviceEnv, allNewAlertSeverities, sevLvl);

                    // Distinct resources with current rows at this level; their count later
                    // becomes the service's affected-resource count and percentage.
                    var resIds = svcSevCurRows.Select(r => r.ResID).Distinct().ToList();
                    foreach (var id in resIds)
                    {
                        GetResourceAlertCounts(id, sevLvl, svcSevCurRows, svcSevNewRows, resourceAlertCounts);
                    }

                    var attributeIDs = svcSevCurRows.Select(r => r.AttrID).Distinct().ToList();
                    foreach (var attrID in attributeIDs)
                    {
                        GetAttributeAlertCounts(service, attrID, sevLvl, svcSevCurRows, svcSevNewRows, allLogTypes,
                            allAttributes, attributeAlertCounts);
                    }

                    AddServiceAlertCounts(service, serviceHealthResult.ServiceAlertCounts, sevLvl, svcSevCurRows,
                        svcSevNewRows, resIds.Count);

                }

                // Tallies are materialized only after all levels have been applied.
                serviceHealthResult.ResourceAlertCounts = resourceAlertCounts.Values.ToList();
                serviceHealthResult.AttributeAlertCounts = attributeAlertCounts.Values.ToList();
                // Floors the score at zero, because a single deduction in AddServiceAlertCounts
                // can push it below zero before the loop breaks.
                serviceHealthResult.ServiceAlertCounts.ServiceScore = Math.Max(serviceHealthResult.ServiceAlertCounts.ServiceScore, 0);

                SetServiceEnvironmentMessage(service, serviceEnv, serviceHealthResult, fileTime, healthResults);
            }
        }

        /// <summary>
        /// Deducts weight times the level's numeric value for each current row. For example, a
        /// score of 100 with two rows of weight 5 at a level valued 2 drops to 80. A critical
        /// attribute sets the score to zero, after which later levels skip deduction.
        /// </summary>
        private static void AddServiceAlertCounts(ServiceSettings service, IAlertCounts alertCounts, 
            SeverityLevel sevLvl, List<CurrentAlertSeverityRow> svcSevCurRows, 
            List<CurrentAlertSeverityRow> svcSevNewRows, int curResCount)
        {
            var percentAffected = 0d;

            if (svcSevCurRows.Count > 0)
            {
                // Percentage is taken against all of the service's resources, not just the
                // environment's sources: 3 affected of 12 gives 25.
                percentAffected = 100.0 * curResCount / service.ResourceIDs.Count;    
            }

            if (alertCounts.ServiceScore > 0)
            {
                //Run through each Current severity AND call Attr by ID to find critical

                foreach (var row in svcSevCurRows)
                {
                    // Single throws unless exactly one configured attribute has the row's ID.
                    var attr = service.ServiceAttributes.Single(a => a.AttrID == row.AttrID);

                    if (attr.Critical)
                    {
                        alertCounts.ServiceScore = 0; //Then skip the rest of the logic
                        break;
                    }

                    alertCounts.ServiceScore -= attr.Weight * (short)sevLvl;

                    // Stops once the score is used up; any negative remainder is clamped by the
                    // caller.
                    if (alertCounts.ServiceScore <= 0)
                    {
                        break;
                    }
                }
            }

            // Counts are recorded for this level even when the score was already zero and nothing
            // was deducted.
            alertCounts.SetCountForSeverity(sevLvl, svcSevCurRows.Count, svcSevNewRows.Count, curResCount, percentAffected);
        }

        private List<CurrentAlertSeverityRow> GetSeverityRows(Dictionary<int, Regex> attributeMatches, ServiceEnvironment serviceEnv, 
            List<CurrentAlertSeverityRow> rowsIn, SeverityLevel sevLvl)
        {
            // Keeps a row only when its severity equals the level, its attribute is included for
            // that level, its resource is a source of this environment, and its context matches
            // the attribute's regex if one exists; short-circuiting guarantees attrRegex is
            // assigned before it is read.
            return rowsIn.Where(a => a.Severity == (short)sevLvl &&
                                     attributeMatches.TryGetValue(a.AttrID, out Regex attrRegex) &&
                                     serviceEnv.SourceResourceIDs.Contains(a.ResID) &&
                                     (attrRegex?.IsMatch(a.Context) ?? true)).ToList();
        }

        private void GetResourceAlertCounts(int resID, SeverityLevel sevLvl, List<CurrentAlertSeverityRow> svcSevCurRows, 
            List<CurrentAlertSeverityRow> svcSevNewRows, Dictionary<int, IAlertCounts> resAlertCounts)
        {
            // Created lazily the first time the resource has rows at some level, and named from
            // the cached row's LongName.
            if (!resAlertCounts.TryGetValue(resID, out var alertCounts))
            {
                var resRow = _resourceRetrievalDelegate(resID);
                alertCounts = new AlertCounts(resID, resRow.LongName);
                resAlertCounts.Add(resID, alertCounts);
            }

            // Counts only this resource's rows; the resource-count and percentage arguments are
            // zero at this granularity.
            alertCounts.SetCountForSeverity(sevLvl, svcSevCurRows.Count(r => r.ResID == resID),
                svcSevNewRows.Count(r => r.ResID == resID), 0, 0);
        }

        private void GetAttributeAlertCounts(ServiceSettings service, int attrID, SeverityLevel sevLvl, List<CurrentAlertSeverityRow> svcSevCurRows, 
            List<CurrentAlertSeverityRow> svcSevNewRows, LogTypeDataTable allLogTypes, AttributeDataTable allAttributes,
            Dictionary<int, IAlertCounts> attrAlertCounts)
        {
            if (!attrAlertCounts.TryGetValue(attrID, out var alertCounts))
            {
                // The display name is "log type > attribute", resolved through the attribute's
                // LogTypeID.
                var attr = allAttributes.FindByID(attrID);
                var type = allLogTypes.FindByID(attr.LogTypeID);

                alertCounts = new AlertCounts(attrID, $"{type.DisplayName} > {attr.DisplayName}");
                attrAlertCounts.Add(attrID, alertCounts);
            }

            // Single throws unless exactly one configured attribute has this ID.
            var monitoredAttr = service.ServiceAttributes.Single(a => a.AttrID == attrID);
            var curRowCount = svcSevCurRows.Count(r => r.AttrID == attrID);
            var newRowCount = svcSevNewRows.Count(r => r.AttrID == attrID);

            //Score Accounting
            if (monitoredAttr.Critical)
            {
                // A critical attribute drops straight to the floor of -100, regardless of how many
                // rows it has.
                alertCounts.ServiceScore = -100;
            }
            else
            {
                // Adds a deduction to the running value across levels and clamps at -100; for
                // example, 3 rows of weight 4 at a level valued 2 subtract 24.
                alertCounts.ServiceScore += -(curRowCount * monitoredAttr.Weight * (short)sevLvl);
                alertCounts.ServiceScore = Math.Max(alertCounts.ServiceScore, -100);
            }
            
            alertCounts.SetCountForSeverity(sevLvl, curRowCount, newRowCount, 0, 0);
        }

        /// <summary>
        /// Determines the appropriate service message
        /// </summary>
        private void SetServiceEnvironmentMessage(ServiceSettings service, ServiceEnvironment serviceEnv, 
            ServiceHealthResult serviceHealthResult, DateTime fileTime, List<IEnvironmentHealthResult> healthResults)
        {
            string overrideMessage = null;

            if (serviceEnv.ServiceMessage != null)
            {
                // An expired message is deleted from the store and cleared in memory, so later
                // destinations and calls no longer see it.
                if (serviceEnv.ServiceMessage.IsMessageExpired())
                {
                    _myResourceDAC.DeleteServiceMessage(service.ServiceID, serviceEnv.EnvTypeTagID);
                    serviceEnv.ServiceMessage = null;
                }
                else if (serviceEnv.ServiceMessage.IsMessageActive())
                {
                    // Only an active message overrides; a present but inactive one is left in
                    // place and ignored.
                    overrideMessage = serviceEnv.ServiceMessage.Message;
                }
            }

            // Every destination gets its own result, all sharing the same ServiceHealthResult;
            // destinations with monitoring disabled get none.
            foreach (var destResID in serviceEnv.DestinationResourceIDs)
            {
                var destRow = _resourceRetrievalDelegate(destResID);

                if (destRow.MonitoringDisabled)
                {
                    continue;
                }

                var destHealthResult = new EnvironmentHealthResult(serviceEnv.EnvTypeTagID, destRow.HostName, destRow.Instance,
                    destRow.Environment)
                {
                    ServiceResult = serviceHealthResult,
                    Message =
                        GetServiceEnvironmentMessage(service, serviceHealthResult, overrideMessage, destResID, destRow, fileTime)
                };

                healthResults.Add(destHealthResult);
            }
        }

        /// <summary>
        /// Determines the appropriate message for a given destination.
        /// Looks at destination results to determine appropriate message
        /// </summary>
        private string GetServiceEnvironmentMessage(ServiceSettings service, ServiceHealthResult serviceHealthResult,
            string overrideMessage, int destResID, ResourceRow resRow, DateTime fileTime)
        {
            //If there are no defaults and no override message, there is no message
            if (string.IsNullOrEmpty(service.DefaultRedMessage) &&
                string.IsNullOrEmpty(service.DefaultOrangeMessage) &&
                string.IsNullOrEmpty(service.DefaultYellowMessage) &&
                string.IsNullOrEmpty(overrideMessage))
            {
                return null;
            }

            // Stays null when alerting is disabled, no definitions or enabled time slots exist,
            // the tester returns null, or the severity is not one of the three handled levels.
            string nonOverriddenMessage = null;

            if (!resRow.AlertingDisabled)
            {
                // Looks up the definitions for the summary score attribute on this destination
                // resource.
                var alertDefDS = _myAlertDAC.SelectAlertDefinitions(ServiceHealthAttributes.SummaryScoreAttrID, destResID);

                if (alertDefDS.AlertAttribute.Count > 0 && alertDefDS.AnyTimeSlotEnabled())
                {
                    // Tests the service score, passed as a string, under the summary log type,
                    // with the service name as context and fileTime as the timestamp.
                    var alertSeverityRow = _myAlertTester(alertDefDS, ServiceHealthAttributes.SummaryScoreAttrID, resRow.ID, ServiceHealthLogTypes.SummaryLogTypeID,
                        fileTime, serviceHealthResult.ServiceName, serviceHealthResult.ServiceAlertCounts.ServiceScore.ToStringEx());

                    if (alertSeverityRow != null)
                    {
                        switch (alertSeverityRow.SeverityEnum)
                        {
                            case SeverityLevel.Orange:
                                nonOverriddenMessage = service.DefaultOrangeMessage;
                                break;
                            case SeverityLevel.Yellow:
                                nonOverriddenMessage = service.DefaultYellowMessage;
                                break;
                            case SeverityLevel.Red:
                                nonOverriddenMessage = service.DefaultRedMessage;
                                break;
                        }
                    }
                }
            }

            // A non-empty override message wins over any default message chosen from the severity.
            return string.IsNullOrEmpty(overrideMessage) ? nonOverriddenMessage : overrideMessage;
        }

        /// <summary>
        /// Determines if severity level requested matches severity in attribute
        /// </summary>
        private bool SeverityLevelIncluded(SeverityLevel sevLvl, IServiceAttribute svcAttr)
        {
            switch (sevLvl)
            {
                case SeverityLevel.Orange:
                    return svcAttr.IncludeOrange;
                case SeverityLevel.Yellow:
                    return svcAttr.IncludeYellow;
                case SeverityLevel.Red:
                    return svcAttr.IncludeRed;
                default:
                    // Any level other than the three configurable ones counts as included.
                    return true;
            }
        }
    }
}
