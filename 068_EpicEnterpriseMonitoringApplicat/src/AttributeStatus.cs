namespace Epic.EnterpriseMonitoring.ApplicationData 
{
    using System.ComponentModel;

    /// <summary>
    /// The status of an attribute (high-frequency logtype).
    /// </summary>
    public enum AttributeStatus
    {
        /// <summary>
        /// Attribute is disabled
        /// </summary>
        [Description("Disabled")]
        Disabled = 0x01,

        /// <summary>
        /// Attribute is inactive
        /// </summary>
        [Description("Inactive")]
        Inactive = 0x02,

        /// <summary>
        /// Attribute is active
        /// </summary>
        [Description("Active")]
        Active = 0x04
    }
}
