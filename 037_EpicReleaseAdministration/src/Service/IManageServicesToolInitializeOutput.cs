using System.Collections.Generic;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Initialize output for manage service tool
    /// </summary>
    public interface IManageServicesToolInitializeOutput
    {
        /// <summary>
        /// ServiceStatusList
        /// </summary>
        IReadOnlyList<ServiceStatusInfo> Services { get; }
    }
}
