namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    /// <summary>
    /// Object that holds information about a parameter to be included within 
    /// a VAPIX command
    /// </summary>
    public class VAPIXCommandParameter
    {

        /// <summary>
        /// The parameter to be included in the command
        /// </summary>
        public VAPIX_COMMAND_DYNAMIC_PARAMETER Parameter { get; set; }

        /// <summary>
        /// The value of the parameter to be included in the command
        /// </summary>
        public string ParameterValue { get; set; }
    }
}
