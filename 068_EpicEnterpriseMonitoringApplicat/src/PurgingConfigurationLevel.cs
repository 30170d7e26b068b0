using System.ComponentModel;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Enumeration of Purging configuration levels
    /// </summary>
    public enum PurgingConfigurationLevel
    {
        /// <summary>
        /// Levels run from broadest (0) to narrowest (3); ordering comparisons rely on these
        /// numbers.
        /// </summary>
        [Description("General")]
        General = 0,
        [Description("Resource Group")]
        ResourceGroup = 1,
        [Description("Resource Type")]
        ResourceType = 2,
        [Description("Individual Resource")]
        IndividualResource = 3,
        // Members its callers in other versions use.
        Solution = 4,
        Category = 5,
        ResourceInstance = 6
    }

    /// <summary>
    /// Enumeration of Purging configuration log type levels
    /// </summary>
    public enum PurgingConfigurationLogTypeLevel
    {
        /// <summary>
        /// ALL is zero, the default when no log type level is set.
        /// </summary>
        [Description("ALL")]
        ALL = 0,
        [Description("Summarized Data")]
        SummarizedData = 1,
        [Description("Individual LogType")]
        IndividualLogType = 2
    }
}
