/*
 * Builds the list of service settings from resource data: services, their tag links, attributes
 * and messages are each loaded in one query scoped to all service IDs. These rows are then
 * filtered and split per service, so each service gets its tags, attributes and message. For each
 * environment tag of a service, GetResourcesForSetting resolves resource IDs through further tag
 * queries. Every query passes the optional command timeout through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    public class ServiceSettingsProvider : IServiceSettingsProvider
    {
        readonly ResourceDAC _myResourceDac;
        readonly LogTypeDAC _myLogTypeDac;

        public ServiceSettingsProvider() : this(ResourceDAC.GetInstance(), LogTypeDAC.GetInstance()) { }
        public ServiceSettingsProvider(ResourceDAC resDac) : this(resDac, LogTypeDAC.GetInstance()) { }

        internal ServiceSettingsProvider(ResourceDAC resDac, LogTypeDAC logDac)
        {
            _myResourceDac = resDac ?? throw new ArgumentNullException(nameof(resDac));
            _myLogTypeDac = logDac ?? throw new ArgumentNullException(nameof(logDac));
        }

        public IReadOnlyList<IServiceSettings> GetSettings()
        {
            return GetSettings(null);
        }

        /// <summary>
        /// A null commandTimeout uses the parameterless GetServices overload; the other queries
        /// receive the nullable value as is.
        /// </summary>
        public IReadOnlyList<IServiceSettings> GetSettings(int? commandTimeout)
        {
            IList<IServiceSettings> settingsCollection = new List<IServiceSettings>();

            //get the list of services
            ResourceDS.ServiceDataTable serviceData;
            if (commandTimeout.HasValue)
            {
                serviceData = _myResourceDac.GetServices(commandTimeout.Value);
            }
            else
            {
                serviceData = _myResourceDac.GetServices();
            }
            // With no services, every other query is skipped and an empty array is returned.
            if (serviceData.Count > 0)
            {
                int[] serviceIds = serviceData.Select(s => s.ServiceID).ToArray();
                //get the list of service tags and environment type tags
                ResourceDS.Service_TagDataTable serviceTagData = _myResourceDac.GetServiceResourceTags(serviceIds, commandTimeout);
                ResourceDS.Service_TagDataTable envTypeTagData = _myResourceDac.GetServiceEnvironmentTags(serviceIds, commandTimeout);

                //get the list of service attributes
                ResourceDS.Service_AttributeDataTable serviceAttrubutes = _myResourceDac.GetServiceAttributes(serviceIds, commandTimeout);

                ResourceDS.Service_MessageDataTable serviceMessages = _myResourceDac.GetServiceMessages(serviceIds, commandTimeout);

                // Attribute IDs whose effective status is Disabled are held in a set, so each
                // service's attributes can be filtered by set lookup inside the loop.
                HashSet<int> disabledAttributes = new HashSet<int>(_myLogTypeDac.GetAttributes(commandTimeout).Where(a => a.EffectiveStatusEnum == AttributeStatus.Disabled).Select(a => a.ID));

                ResourceDS.TagDataTable allTags = _myResourceDac.GetTags(commandTimeout);

                // Only tag IDs kept by ServiceHealthStatus.FilterTags are used, so service and
                // environment tag links to any other tag are dropped before resource lookup.
                HashSet<int> enabledTags = new HashSet<int>(ServiceHealthStatus.FilterTags(null, allTags).Select(a => a.TagID));
                foreach (ResourceDS.ServiceRow serviceRow in serviceData)
                {

                    // Each bulk table is filtered per service by ServiceID, so a link or attribute
                    // row whose ServiceID matches no loaded service is never used.
                    IEnumerable<ResourceDS.Service_TagRow> serviceTags = serviceTagData.Where(st => st.ServiceID == serviceRow.ServiceID && enabledTags.Contains(st.TagID));
                    IEnumerable<ResourceDS.Service_TagRow> envTypeTags = envTypeTagData.Where(st => st.ServiceID == serviceRow.ServiceID && enabledTags.Contains(st.TagID));
                    IEnumerable<ResourceDS.Service_AttributeRow> serviceAttrs = serviceAttrubutes.Where(st => st.ServiceID == serviceRow.ServiceID && !disabledAttributes.Contains(st.AttrID));
                    ResourceDS.Service_MessageRow[] serviceMsges = serviceMessages.Where(st => st.ServiceID == serviceRow.ServiceID).ToArray();

                    IServiceSettings serviceSetting = GetServiceSettings(serviceRow, serviceTags, envTypeTags, serviceAttrs, serviceMsges, commandTimeout);
                    settingsCollection.Add(serviceSetting);
                }
            }

            return settingsCollection.ToArray();
        }

        public IServiceSettings GetServiceSettings(ResourceDS.ServiceRow serviceRow,
            IEnumerable<ResourceDS.Service_TagRow> serviceTags, 
            IEnumerable<ResourceDS.Service_TagRow> envTypeTags,
            IEnumerable<ResourceDS.Service_AttributeRow> serviceAttributes,
            IReadOnlyList<ResourceDS.Service_MessageRow> serviceMessages, 
            int? commandTimeout)
        {
            ServiceSettings serviceSettings = new ServiceSettings(serviceRow);
            foreach (var tag in serviceTags)
            {
                serviceSettings.ServiceTags.Add(new ServiceTag(tag.TagID));
            }
            foreach (var tag in envTypeTags)
            {
                serviceSettings.EnvironmentTags.Add(new ServiceTag(tag.TagID));
            }
            // Must follow the tag loops, because it reads ServiceTags and EnvironmentTags, and
            // must precede message handling, which attaches messages to the environments it
            // creates.
            GetResourcesForSetting(serviceSettings, commandTimeout);

            if (serviceMessages.Count > 0)
            {
                foreach (IServiceEnvironment svcEnv in serviceSettings.ServiceEnvironments)
                {
                    // Only the first message whose TagID matches the environment's tag is used;
                    // any later duplicates for the same tag are ignored.
                    var serviceMsg = serviceMessages.FirstOrDefault(msg => msg.TagID == svcEnv.EnvTypeTagID);
                    if (serviceMsg != null)
                    {
                        // Null database columns become null DateTime values, and a null
                        // recommended action becomes an empty string.
                        DateTime? startTime = !serviceMsg.IsStartTimeNull() ? serviceMsg.StartTime : (DateTime?)null;
                        DateTime? endTime = !serviceMsg.IsEndTimeNull() ? serviceMsg.EndTime : (DateTime?)null;
                        DateTime? lastMsgUpdate = !serviceMsg.IsLastMessageUpdateTimeNull() ? serviceMsg.LastMessageUpdateTime : (DateTime?)null;


                        svcEnv.ServiceMessage = new ServiceMessage(serviceMsg.Message,
                            serviceMsg.IsRecommendedActionMessageNull() ? "" : serviceMsg.RecommendedActionMessage,
                            startTime, endTime, lastMsgUpdate,
                            serviceMsg.ServiceIssueStatus);
                    }
                }
            }

            foreach (ResourceDS.Service_AttributeRow attr in serviceAttributes)
            {
                serviceSettings.ServiceAttributes.Add(new ServiceAttribute(attr));
            }

            return serviceSettings;
        }


        private void GetResourcesForSetting(ServiceSettings service, int? commandTimeout)
        {
            // Clearing first makes a repeat call rebuild the environments rather than append to
            // them.
            service.ServiceEnvironments.Clear();
            HashSet<int> resourceIDs = new HashSet<int>();

            foreach (IServiceTag envTypeTag in service.EnvironmentTags)
            {
                // The list is rebuilt for each environment tag because the all-tags branch appends
                // the current environment tag to it; reusing one list would carry earlier
                // environment tags into later queries.
                List<int> serviceTagIDs = service.ServiceTags.Select(st => st.TagID).ToList();
                HashSet<int> envCombinedResIDs;
                //if all tags are required
                if (service.RequireAllServiceTags)
                {
                    serviceTagIDs.Add(envTypeTag.TagID);
                    // Every service tag plus the environment tag goes into a single query. With no
                    // service tags, this is a query on the environment tag alone.
                    envCombinedResIDs = new HashSet<int>(_myResourceDac.GetResourceIDsForTags(serviceTagIDs.ToArray(), true, null, commandTimeout));
                }
                else //any service tag can match
                {
                    // Any service tag may match. With service tags 5 and 7 and environment tag 3,
                    // the result is the union of resources matching {3,5} and those matching
                    // {3,7}. With no service tags, the set stays empty.
                    envCombinedResIDs = new HashSet<int>();
                    foreach (int serviceTagID in serviceTagIDs)
                    {
                        envCombinedResIDs.UnionWith(_myResourceDac.GetResourceIDsForTags(new int[] { envTypeTag.TagID, serviceTagID }, true, null, commandTimeout));
                    }
                }
                // Resources of type ServiceInstance carrying just the environment tag go into
                // DestinationResourceIDs. The combined set from above goes into SourceResourceIDs.
                List<int> sourceResourceIDs = _myResourceDac.GetResourceIDsForTags(new int[] { envTypeTag.TagID }, true,
                    (int)ResourceTypes.ServiceInstance, commandTimeout);

                ServiceEnvironment serviceEnv = new ServiceEnvironment
                {
                    EnvTypeTagID = envTypeTag.TagID,
                    DestinationResourceIDs = sourceResourceIDs,
                    SourceResourceIDs = envCombinedResIDs.ToList(),
                };

                service.ServiceEnvironments.Add(serviceEnv);

                //merge Source Resources into master hash
                foreach (int envReqTagResID in envCombinedResIDs)
                {
                    resourceIDs.Add(envReqTagResID);
                }
            }
            // ResourceIDs ends as the de-duplicated union of the combined sets across all
            // environments. It is empty when the service has no environment tags.
            service.ResourceIDs = resourceIDs.ToList();
        }

    }
}
