namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public partial class ResourceDS
    {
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
