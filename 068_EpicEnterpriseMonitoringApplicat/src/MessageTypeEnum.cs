namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// corresponds to the TYPE column and describes well the values you can expect in the logs
    /// </summary>
    public enum MessageTypeEnum
    {
        /// <summary>
        /// Error
        /// </summary>
        Error,
        
        /// <summary>
        /// Warning
        /// </summary>
        Warning,
        
        /// <summary>
        /// Informational
        /// </summary>
        Informational,
        
        /// <summary>
        /// GroupStart
        /// </summary>
        GroupStart,
        
        /// <summary>
        /// GroupEnd
        /// </summary>
        GroupEnd,
        
        /// <summary>
        /// Permanent
        /// </summary>
        Permanent
    }
}
