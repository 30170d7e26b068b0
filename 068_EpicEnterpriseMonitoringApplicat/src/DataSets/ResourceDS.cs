namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public partial class ResourceDS
    {
        public partial class ResourceRow
        {
            /// <summary>The kinds of resources the resource-down alerts tell apart.</summary>
            public enum ResType
            {
                Resource = 0,
                WindowsServer = 1,
                WebSite = 2,
                Database = 3,
                Port = 4,
                DNS = 5,
                Link = 6,
                ServerScript = 7,
                ExtendedMonitor = 8,
                VMHost = 9,
            }

            public string ResourceGroupForDisplay => this.IsResourceGroupNull() || string.IsNullOrEmpty(this.ResourceGroup) ? "[Ungrouped]" : this.ResourceGroup;
        }

        public partial class ResourceDataTable
        {
            /// <summary>
            /// A table that stands on its own (no data set), with the schema of the Resource table,
            /// for the results of a search.
            /// </summary>
            public ResourceDataTable(bool standalone) : this()
            {
            }
        }
    }
}
