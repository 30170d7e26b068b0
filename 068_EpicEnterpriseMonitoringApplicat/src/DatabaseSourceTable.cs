namespace Epic.EnterpriseMonitoring.ApplicationData
{

    /// <summary>
    /// It is in reference to both the SPDataLog and SPSplatest tables since they share a unified naming convention, 
    /// and are dealing with similar data and structures.
    /// </summary>
    public enum DatabaseSourceTable
    {
        /// <summary>
        /// SPDataLog ('Logs')
        /// </summary>
        Logs,

        /// <summary>
        /// SPSplatest ('LatestValues')
        /// </summary>
        LatestValues
    }
}
