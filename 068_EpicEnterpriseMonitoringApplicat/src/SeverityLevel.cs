using System.ComponentModel;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Enumerates the possible values for SeverityLevel (which we show to specify the severity of a scheduled email)
    /// </summary>
    public enum SeverityLevel
    {
        /// <summary> Default value </summary>
        [Description("Unknown")]
        Unknown = -1,

        /// <summary>
        /// Used for routine operations
        /// </summary>
        [Description("Green")]
        Green = 0,

        /// <summary>
        /// Used to indicate user attention is appropriate 
        /// </summary>
        [Description("Yellow")]
        Yellow = 4,

        /// <summary>
        /// Used to indicate significant errors that should invoke pre-defined protocols
        /// </summary>
        [Description("Orange")]
        Orange = 7,

        /// <summary>
        /// Used to invoke emergency actions immediately
        /// </summary>
        [Description("Red")]
        Red = 10
    }
}
