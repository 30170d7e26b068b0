namespace Epic.EnterpriseMonitoring.ApplicationData 
{
    /// <summary>
    /// Used to determine how to interpret the data in the CheckResultsSettings
    /// table.
    /// </summary>
    public enum CheckRelationType
    {
        /// <summary>
        /// The CheckRelationType is health pay load. Type of the data in the
        /// related field will be an Int32 that represents a ResourceID.
        /// </summary>
        HealthPayLoad = 1,

        /// <summary>
        /// The CheckRelationType is casuality. Type of the data in the related
        /// field will be a Character that represents a check status: 'P' for pass,
        /// 'F' for fail, 'U' for unable to determine, or 'N' for not supported.
        /// </summary>
        Causality = 2
    }
}
