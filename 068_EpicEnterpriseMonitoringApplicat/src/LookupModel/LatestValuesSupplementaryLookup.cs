/*
 * Bundles two lookups keyed by resource ID, one over cache-failover rows and one over
 * resource-down rows, both built once from the tables given.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    public class LatestValuesSupplementaryLookup
    {
        public LatestValuesSupplementaryLookup(LatestValuesDS.ResourceDownDataTable resourcesDown, LatestValuesDS.CacheFailoverDataTable cacheFailover)
        {
            // Both are simple lookups, so for a repeated ResID only the last row in table order is
            // kept.
            CacheFailoverInformation = new LookupBySingleId<LatestValuesDS.CacheFailoverDataTable, LatestValuesDS.CacheFailoverRow>(r => r.ResID, cacheFailover);
            ResourceDownInformation = new LookupBySingleId<LatestValuesDS.ResourceDownDataTable, LatestValuesDS.ResourceDownRow>(r => r.ResID, resourcesDown);
        }

        public LookupBySingleId<LatestValuesDS.CacheFailoverDataTable, LatestValuesDS.CacheFailoverRow> CacheFailoverInformation { get; set; }

        public LookupBySingleId<LatestValuesDS.ResourceDownDataTable, LatestValuesDS.ResourceDownRow> ResourceDownInformation { get; set; }
    }
}
