/*
 * Holds the settings one promotion run needs. The primary package cmdlet fills it with an object
 * initializer and passes it to the InstancePackagePromoter constructor.
 */
#nullable enable
using System.Diagnostics;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    public class InstancePackagePromoterInput
    {
        public string Website { get; set; } = null!;
        public string VersionIndependentInstanceName { get; set; } = null!;
        public string VersionedInstanceName { get; set; } = null!;
        public bool IsConfigKuiperManaged { get; set; }
        public bool IsChroniclesConfigured { get; set; }
        public bool ServerIsInMaintenanceMode { get; set; }
        public bool IsMcm { get; set; }
        public TraceFileDirectoryPermissionMessages TraceFilePermissionMessages { get; set; } 
        /// <summary>
        /// This is nullable so that an unset value, as the primary package cmdlet leaves it, stays
        /// distinct from any chosen priority class.
        /// </summary>
        public ProcessPriorityClass? ProcessPriority { get; set; }
    }
}
