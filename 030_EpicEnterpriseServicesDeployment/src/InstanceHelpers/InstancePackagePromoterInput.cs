/*
 * Holds the settings for promoting a package to an instance: site, versioned and
 * version-independent instance names, environment flags, trace-folder permission messages and an
 * optional process priority, all set through properties.
 */
using System.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    public class InstancePackagePromoterInput
    {
        public string Website { get; set; }
        public string VersionIndependentInstanceName { get; set; }
        public string VersionedInstanceName { get; set; }
        public bool IsConfigKuiperManaged { get; set; }
        public bool IsChroniclesConfigured { get; set; }
        public bool ServerIsInMaintenanceMode { get; set; }
        public bool IsMcm { get; set; }
        public TraceFileDirectoryPermissionMessages TraceFilePermissionMessages { get; set; }
        /// <summary>
        /// Nullable, so a null value means no priority was given.
        /// </summary>
        public ProcessPriorityClass? ProcessPriority { get; set; }

        public InstancePackagePromoterInput()
        {

        }

    }
}
