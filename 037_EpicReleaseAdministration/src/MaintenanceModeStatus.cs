using System.ComponentModel;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Defines whether maintenance mode is applicable for a given website
    /// </summary>
    public enum MaintenanceModeStatus
    {
        /// <summary>
        /// Not Managed by ECSM
        /// </summary>
        [Description("Not managed")] NotUsed = 0,

        /// <summary>
        /// Website is running Normally 
        /// </summary>
        [Description("In service")] InService,

        /// <summary>
        /// Maintenance.ashx files are temporarily moved outside of available execute
        /// </summary>
        [Description("Transitioning out of service")] TransitioningOutOfService,

        /// <summary>
        ///  Maintenance.ashx are in place where ASP.Net registration isn't complete
        /// </summary>
        [Description("Out of service")] OutOfService
    }
}
