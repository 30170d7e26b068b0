using System;

namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// Naming of versioned instances: the instance name, a dash and the version's first three parts ("PRD-10.2.0").
    /// </summary>
    internal static class DeploymentConstants
    {
        internal static string GetVersionedString(Version version)
        {
            return version.ToString(version.Build >= 0 ? 3 : 2);
        }

        /// <summary>
        /// Without a version the name is returned as is (the version independent instance).
        /// </summary>
        internal static string GetVersionedInstanceName(string instanceName, Version version)
        {
            return version == null ? instanceName : instanceName + "-" + GetVersionedString(version);
        }
    }
}
