/*
 * Sorts ResourceTypes values into Cache, Windows and vSphere platform groups and into host,
 * instance and environment roles. Each group property builds a new list on every read. The
 * combined Cache and Windows groups join their host, instance and environment lists in that order.
 * The Is* extension methods either check membership in those lists or compare against one value,
 * and ToIntArray turns an array of types into their numeric values.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData
{
    using System.Collections.Generic;

    /// <summary>
    ///     Source of truth for which Resource type is in which category:
    ///     Host, Instance, Environment
    /// </summary>
    public static class ResourceTypesUtils
    {
        public const int DefaultExpectedMessageFrequency = 15;
        public const int DefaultCitrixFarmExpectedMessageFrequency = 70;

        /// <summary>
        /// Comes out as [CacheHost, CacheInstance, EpicEnvironment], in host, instance, environment
        /// order, because of the order of the AddRange calls.
        /// </summary>
        public static List<ResourceTypes> CacheResTypes
        {
            get
            {
                // A new list is built on every read, so a caller that adds to or removes from the
                // result changes only its own copy, never what later reads return.
                List<ResourceTypes> types = new List<ResourceTypes>();

                types.AddRange(CacheHostResTypes);
                types.AddRange(CacheInstanceResTypes);
                types.AddRange(CacheEnvironmentResTypes);

                return types;
            }
        }

        public static List<ResourceTypes> CacheEnvironmentResTypes
        {
            get
            {
                List<ResourceTypes> types = new List<ResourceTypes>();
              
                types.Add(ResourceTypes.EpicEnvironment);

                return types;
            }
        }

        public static List<ResourceTypes> CacheInstanceResTypes
        {
            get
            {
                List<ResourceTypes> types = new List<ResourceTypes>();

                types.Add(ResourceTypes.CacheInstance);

                return types;
            }
        }

        public static List<ResourceTypes> CacheHostResTypes
        {
            get
            {
                List<ResourceTypes> types = new List<ResourceTypes>();

                types.Add(ResourceTypes.CacheHost);

                return types;
            }
        }

        public static List<ResourceTypes> WindowsResTypes
        {
            get
            {
                // One read allocates four lists: this one plus one from each of the three
                // sub-getters.
                List<ResourceTypes> types = new List<ResourceTypes>();

                types.AddRange(WindowsHostResTypes);
                types.AddRange(WindowsInstanceResTypes);
                types.AddRange(WindowsEnvironmentResTypes);

                return types;
            }
        }

        public static List<ResourceTypes> WindowsEnvironmentResTypes
        {
            get
            {
                // No type is added here, so the Windows environment group is always empty and
                // contributes nothing to WindowsResTypes or IsEnvironment.
                List<ResourceTypes> types = new List<ResourceTypes>();

                return types;
            }
        }

        public static List<ResourceTypes> WindowsInstanceResTypes
        {
            get
            {
                List<ResourceTypes> types = new List<ResourceTypes>();

                types.Add(ResourceTypes.Blob);
                types.Add(ResourceTypes.BusinessContinuityAccess);
                types.Add(ResourceTypes.EpicPrintService);
                types.Add(ResourceTypes.Interconnect);
                types.Add(ResourceTypes.HyperspaceWeb);
                types.Add(ResourceTypes.WelcomeKiosk);
                types.Add(ResourceTypes.SQLDatabase);

                return types;
            }
        }
        public static List<ResourceTypes> WindowsHostResTypes
        {
            get
            {
                List<ResourceTypes> types = new List<ResourceTypes>();
                
                types.Add(ResourceTypes.WindowsHost);

                return types;
            }
        }

        /// <summary>
        /// Rebuilds the Windows lists on every call and then does a linear Contains over the seven
        /// instance types and WindowsHost.
        /// </summary>
        public static bool IsWindows(this ResourceTypes resType)
        {
            //based on which resource type is windows related rather than checking if the agent hosting the 
            //resource is a windows agent (e.g. SQL runs on a windows agent but is not considered a windows related resource type)
            return WindowsResTypes.Contains(resType);
        }

        /// <summary>
        /// Plain equality check, with no list involved.
        /// </summary>
        public static bool IsCitrixFarm(this ResourceTypes resType)
        {
            return resType == ResourceTypes.CitrixFarm;
        }

        public static List<ResourceTypes> VSphereInstanceResTypes
        {
            get
            {
                // Capacity 0 and no items, so this always returns an empty list.
                return new List<ResourceTypes> (0);
            }
        }

        public static List<ResourceTypes> VSphereHostResTypes
        {
            get
            {
                return new List<ResourceTypes>()
                {
                    ResourceTypes.vSphereHost
                };
            }
        }

    public static bool IsvSphereHost(this ResourceTypes resType)
        {
            return resType == ResourceTypes.vSphereHost;
        }

        /// <summary>
        /// True only for CacheHost, CacheInstance and EpicEnvironment.
        /// </summary>
        public static bool IsCache(this ResourceTypes resType)
        {
            return CacheResTypes.Contains(resType);
        }

        /// <summary>
        /// CitrixFarm, vSphereHost, StargateClient, Machine, Host and HIEnterpriseIntegration are
        /// matched directly rather than through a group list. None of them appears in the instance
        /// or environment checks, so each of them is a host and nothing else.
        /// </summary>
        public static bool IsHost(this ResourceTypes resType)
        {
            return WindowsHostResTypes.Contains(resType) ||
                   CacheHostResTypes.Contains(resType) ||
                   resType == ResourceTypes.CitrixFarm ||
                   resType == ResourceTypes.vSphereHost ||
                   resType == ResourceTypes.StargateClient ||
                   // The machine and host the newer agents register for themselves, and the host of
                   // their check service (hostname only).
                   resType == ResourceTypes.Machine ||
                   resType == ResourceTypes.Host ||
                   resType == ResourceTypes.HIEnterpriseIntegration;
        }

        /// <summary>
        /// PerfCounter counts as an instance even though it belongs to no platform group. The
        /// vSphere instance list is not consulted here.
        /// </summary>
        public static bool IsInstance(this ResourceTypes resType)
        {
            return WindowsInstanceResTypes.Contains(resType) ||
                   CacheInstanceResTypes.Contains(resType) ||
                   resType == ResourceTypes.PerfCounter;
        }

        /// <summary>
        /// Because the Windows environment list is empty, this is true only for EpicEnvironment.
        /// </summary>
        public static bool IsEnvironment(this ResourceTypes resType)
        {
            return WindowsEnvironmentResTypes.Contains(resType) ||
                   CacheEnvironmentResTypes.Contains(resType);
        }

        /// <summary>
        /// Check if the target resource is a Stargate Client
        /// </summary>
        public static bool IsStargateClient(this ResourceTypes resType)
        {
            return ResourceTypes.StargateClient == resType;
        }

        /// <summary>
        /// Check if the target resource is a SQL DB
        /// </summary>
        public static bool IsSQLDatabase(this ResourceTypes resType)
        {
            return ResourceTypes.SQLDatabase == resType;
        }

        /// <summary>
        /// Casts each value to its underlying int and keeps the array order. For example,
        /// [CacheHost, WindowsHost] becomes their two numeric enum values in that order. An empty
        /// array gives an empty result, and a null array throws when the foreach begins.
        /// </summary>
        public static int[] ToIntArray(this ResourceTypes[] list)
        {
            List<int> temp = new List<int> ();
            foreach (ResourceTypes i in list)
            {
                temp.Add((int)i);
            }
            return temp.ToArray();
        }
    }
}
