/*
 * Wraps a resource dataset with lookups over three of its tables: host rows by ResID, resource
 * types by ID, and resources through ResourceLookup. All are built once in the constructor, so
 * rows added to the dataset later are not indexed.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    public class ResourceTablesLookup
    {
        public ResourceTablesLookup(ResourceDS resourceDS)
        {
            DataTable = resourceDS;
            HostInformation = new LookupBySingleId<ResourceDS.HostDataTable, ResourceDS.HostRow>(r => r.ResID, resourceDS.Host);
            ResourceTypeInformation = new LookupBySingleId<ResourceDS.ResourceTypeDataTable, ResourceDS.ResourceTypeRow>(r => r.ID, resourceDS.ResourceType);
            Resources = new ResourceLookup(resourceDS.Resource);
        }

        /// <summary>
        /// Not set by the constructor; callers assign it.
        /// </summary>
        public byte[] LastUpdatedTimestamp { get; set; }

        public ResourceDS DataTable { get; set; }

        public LookupBySingleId<ResourceDS.HostDataTable, ResourceDS.HostRow> HostInformation { get; set; }

        public LookupBySingleId<ResourceDS.ResourceTypeDataTable, ResourceDS.ResourceTypeRow> ResourceTypeInformation { get; set; }

        public ResourceLookup Resources { get; set; }
    }
}
