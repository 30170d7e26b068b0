/*
 * Builds the service health status tree shown to users: enabled service settings are matched
 * against host item resources and the latest logged summary score per resource, and each match
 * becomes an environment entry nested under its service and group. GetServiceHealthStatusData
 * drives the flow, CreateServiceMessage chooses the message text and status for an entry, and
 * CreateOrEditServiceHealthServiceGroup merges entries into the result list so a group name or a
 * service ID appears once per group. The remaining helpers format update times and load tag names,
 * and they can also be called on their own.
 */
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth.DataModels;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    /// <summary>
    /// Holds no state between calls; each method works only on what it loads or is given.
    /// </summary>
    public static class ServiceHealthStatus
    {
        /// <summary>
        /// Fetches the resource data access instance anew on each use rather than holding it.
        /// </summary>
        private static ResourceDAC MyResDAC => ResourceDAC.GetInstance();
        public const string DateTimeWithOffSetFormat = @"yyy-MM-ddTHH:mm:ssK";
        public static List<DataModels.ServiceHealthServiceGroup> GetServiceHealthStatusData()
        {
            var alertDAC = AlertDAC.GetInstance();
            var resDAC = ResourceDAC.GetInstance();
            var logDataDAC = LogDataDAC.GetInstance();
            var settingsProvider = new ServiceSettingsProvider();
            // Disabled settings are dropped here, so they never reach the loops below.
            var settings = settingsProvider.GetSettings().Where(s => !s.Disabled).ToList();
            var healthData = new List<DataModels.ServiceHealthServiceGroup>();
            // Passing true loads only enabled tags marked as environment type tags; the tag name
            // lookup below searches only this list.
            var tagData = GetTagsFromDB(true);

            if (settings.Count > 0) // If there aren't any groups, there is no need to look into each of them.
            {
                var envResources = ResourceCacheAccessor.By(ResourceTypes.HostItem).ToList();
                var envResourceIds = envResources.Select(r => r.ID).ToArray();
                // With no host item resources the loops are skipped too, and the caller gets an
                // empty list, never null.
                if (envResourceIds.Length > 0)
                {
                    var messageIssueCodes = new[] { ServiceHealthAttributes.SummaryScoreAttrID };
                    var allPossibleIssueCodes = new[] { ServiceHealthAttributes.SummaryScoreAttrID, 90015 }; //90015 = ServiceHealthSeverityChangeTime
                    var allSeverities = alertDAC.GetSeverityCodes();
                    alertDAC.GetCurrentAlertSeverities(envResourceIds, messageIssueCodes);
                    // Latest values for every host resource are fetched in one query and then
                    // filtered in memory for each service environment below.
                    var latestMessageRecords = logDataDAC.GetLatestValues(envResourceIds, allPossibleIssueCodes);

                    foreach (var setting in settings) //go into each group
                    {
                        foreach (var env in setting.ServiceEnvironments) // go into each environment in each group
                        {
                            // Only resources whose IDs are listed as destinations of this
                            // environment are considered; a resource listed under several
                            // environments or services yields one entry for each.
                            var envResourcesForService = envResources.Where(r => env.DestinationResourceIDs.Contains(r.ID));
                            foreach (var envRes in envResourcesForService)
                            {
                                // A record counts only if its context equals the service's display
                                // name, it belongs to this resource and it is a summary score; the
                                // first match is used. A resource without such a record adds
                                // nothing, so a service shows up only once at least one of its
                                // resources has one.
                                var lv = latestMessageRecords.FirstOrDefault(row =>
                                    row.Context == setting.DisplayName
                                    && row.ResID == envRes.ID
                                    && row.AttrID == ServiceHealthAttributes.SummaryScoreAttrID
                                );

                                if (lv != null)
                                {
                                    var highestSev = lv.Severity;
                                    lv.TimeStamp.ToString(DateTimeWithOffSetFormat);
                                    string messageToDisplay = string.Empty;
                                    string expirationTime = string.Empty;
                                    string recommendedActions = string.Empty;
                                    // Defaults stand unless a service message overrides them:
                                    // status 1 and empty strings for message, expiration,
                                    // recommended action and last update time.
                                    int serviceIssueStatus = 1;
                                    // The color comes from the severity code table entry matching
                                    // the record's severity.
                                    string severityColor = allSeverities.FindBySeverity(highestSev).ColorCode;
                                    string lastUpdateTime = string.Empty;
                                    var tagID = env.EnvTypeTagID;
                                    var tagName = tagData.Find(tag => tag.TagID == tagID).TagName;

                                    // The ref arguments receive the message text, expiration,
                                    // recommended action, last update time and issue status chosen
                                    // for this environment.
                                    CreateServiceMessage(env, ref messageToDisplay, ref expirationTime
                                                , ref recommendedActions, ref lastUpdateTime
                                                , ref serviceIssueStatus, highestSev, setting);
                                    var serviceHealthServiceEnvironmentDetails = new ServiceHealthServiceEnvironmentDetails
                                    {
                                        EnvironmentName = envRes.DisplayName,
                                        EnvironmentIssueStatus = serviceIssueStatus,
                                        EnvironmentMessage = messageToDisplay,
                                        EnvironmentMessageExpirationTime = expirationTime,
                                        EnvironmentRecommendedMessage = recommendedActions,
                                        EnvironmentSeverityColor = severityColor,
                                        EnvironmentSeverityNumber = highestSev,
                                        EnvironmentTypeTagID = tagID,
                                        EnvironmentMessageDataUpdated = false,
                                        EnvironmentTypeTagName = tagName,
                                        EnvironmentMessageLastUpdateTime = lastUpdateTime,
                                    };

                                    // Merges the entry into healthData: the group is found or
                                    // created by GroupName, then the service inside it by
                                    // ServiceID, and the entry is appended to that service's
                                    // environments.
                                    CreateOrEditServiceHealthServiceGroup(healthData, setting.GroupName, setting.ServiceID, setting.Description, setting.DisplayName, serviceHealthServiceEnvironmentDetails);
                                }
                            }
                        }
                    }
                }
            }

            return healthData;
        }

        /// <summary>
        /// Fills the display fields for one environment entry, leaving a ref argument unchanged
        /// where no value applies.
        /// </summary>
        private static void CreateServiceMessage(
            IServiceEnvironment env,
            ref string statusMessage,
            ref string statusMessageExpiration,
            ref string recommendedActionMessage,
            ref string lastUpdateTime,
            ref int serviceIssueStatus,
            int severityNumber,
            IServiceSettings setting)
        {
            // A service message set on the environment takes precedence over severity: all its
            // fields are copied, and a null end time gives a null expiration instead of an empty
            // string.
            if (env.ServiceMessage != null)
            {
                statusMessage = env.ServiceMessage.Message;
                string endTimeString = env.ServiceMessage.EndTime != null
                                                                ? env.ServiceMessage.EndTimeLocalValue().ToStringEx(ValueLocation.Local) : null;
                statusMessageExpiration = endTimeString;
                recommendedActionMessage = env.ServiceMessage.RecommendedActionMessage;
                lastUpdateTime = GetLastUpdateString(env.ServiceMessage.LastUpdateTimeLocalValue());
                serviceIssueStatus = env.ServiceMessage.ServiceIssueStatus;
            }
            else
            {
                // Without a service message, only Yellow, Orange and Red severities get the
                // setting's default message; any other severity keeps the empty message, and the
                // expiration, recommended action, last update time and status keep the caller's
                // defaults.
                var serviceHealthSeverity = (SeverityLevel)severityNumber;
                switch (serviceHealthSeverity)
                {
                case SeverityLevel.Yellow:
                    statusMessage = setting.DefaultYellowMessage;
                    break;
                case SeverityLevel.Orange:
                    statusMessage = setting.DefaultOrangeMessage;
                    break;
                case SeverityLevel.Red:
                    statusMessage = setting.DefaultRedMessage;
                    break;
                }
            }
        }

        /// <summary>
        /// Groups are matched by exact, case-sensitive name and services by ServiceID within a
        /// group; the description and display name given on later calls for an existing service are
        /// ignored.
        /// </summary>
        private static void CreateOrEditServiceHealthServiceGroup(List<DataModels.ServiceHealthServiceGroup> allServiceHealthServiceGroups, string groupName,
                            int serviceID, string description, string displayName, ServiceHealthServiceEnvironmentDetails serviceHealthServiceEnvironmentDetails)
        {
            DataModels.ServiceHealthServiceGroup serviceHealthServiceGroup;

            // Example: with groups A and B already present, a call for group C adds a new group at
            // the end, while a call for A reuses it.
            if (allServiceHealthServiceGroups.Count == 0 || allServiceHealthServiceGroups.FirstOrDefault(x => x.ServiceHealthGroupName == groupName) == null)
            {
                // This group doesn't exist yet, so create one.
                serviceHealthServiceGroup = new DataModels.ServiceHealthServiceGroup
                {
                    ServiceHealthGroupName = groupName,
                    ServiceGroupServices = new List<DataModels.ServiceHealthService>()
                };
                allServiceHealthServiceGroups.Add(serviceHealthServiceGroup);
            }
            else
            {
                // There is an existing group so get it.
                serviceHealthServiceGroup = allServiceHealthServiceGroups.FirstOrDefault(x => x.ServiceHealthGroupName == groupName);
            }

            var serviceHealthService = serviceHealthServiceGroup.ServiceGroupServices.FirstOrDefault(x => x.ServiceID == serviceID);

            if (serviceHealthService == null)
            {
                // This Is a new service (Service doesn't exist yet) so create one.
                serviceHealthServiceGroup.ServiceGroupServices.Add(new DataModels.ServiceHealthService
                {
                    ServiceID = serviceID,
                    ServiceDescription = description,
                    ServiceName = displayName,
                    ServiceEnvironments = new List<ServiceHealthServiceEnvironmentDetails>
                    {
                        serviceHealthServiceEnvironmentDetails
                    }
                });
            }
            else
            {
                // The service already exists so just add the environment details.
                serviceHealthService.ServiceEnvironments.Add(serviceHealthServiceEnvironmentDetails);
            }
        }

        /// <summary>
        /// Display the string based on how many days the service message was updated in the past. 
        /// Displays only time if it was updated in the same day.
        /// </summary>
        /// <param name="lastUpdateLocal"></param>
        /// <returns></returns>
        private static string GetLastUpdateString(DateTime lastUpdateLocal)
        {
            // Uses the machine's local clock as the current time.
            return GetLastUpdateString(lastUpdateLocal, DateTime.Now);
        }
        /// <summary>
        /// Compares calendar dates, not elapsed time: a last update at 23:50 yesterday with now at
        /// 00:05 gives date and time, though only fifteen minutes passed, while 00:01 today with
        /// now at 23:59 gives the time alone.
        /// </summary>
        internal static string GetLastUpdateString(DateTime lastUpdateLocal, DateTime nowLocal)
        {
            // Passes the standard short date and short time specifiers for the two parts.
            string lastUpdateDate = lastUpdateLocal.ToStringEx(ValueLocation.Local, "d");
            string lastUpdateTime = lastUpdateLocal.ToStringEx(ValueLocation.Local, "t");

            if (lastUpdateLocal.Date == nowLocal.Date)
            {
                return lastUpdateTime;
            }

            string lastUpdate = GetDateTimeString(lastUpdateDate, lastUpdateTime);

            return lastUpdate;
        }

        /// <summary>
        /// Joins the two parts with a single space, date first.
        /// </summary>
        public static string GetDateTimeString(string date, string time)
        {
            return date + " " + time;
        }

        public static string GetServerDateAndTime()
        {
            // Formats the server's current local time.
            return DateTime.Now.ToStringEx(ValueLocation.Local);
        }

        /// <summary>
        /// true keeps only environment type tags, false only the others, and null all enabled tags.
        /// </summary>
        public static List<TagData> GetTagsFromDB(bool? envType)
        {
            var allTags = MyResDAC.GetTags();
            return FilterTags(envType, allTags);
        }

        /// <summary>
        /// Disabled tags are always excluded; the result is ordered by display name and carries
        /// only ID, name and description.
        /// </summary>
        public static List<TagData> FilterTags(bool? envType, ResourceDS.TagDataTable allTags)
        {
            var tagDataList = new List<TagData>();
            var tags = allTags.Where(t => !t.Disabled && (envType == null || envType == t.EnvTypeTag))
                                     .ToList().OrderBy(t => t.DisplayName);
            foreach (var tag in tags)
            {
                var tagInfo = new TagData()
                {
                    TagID = tag.TagID,
                    TagName = tag.DisplayName,
                    TagDescription = tag.Description
                };
                tagDataList.Add(tagInfo);
            }
            return tagDataList;
        }
    }
}
