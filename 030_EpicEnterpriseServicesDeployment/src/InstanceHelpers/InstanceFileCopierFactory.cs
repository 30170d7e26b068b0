/*
 * Picks the copier for one file from its lower-cased name and the copy mode.
 */
using System.IO;
using Epic.EnterpriseServices.ManagedDeployment;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class InstanceFileCopierFactory
    {
        public virtual IInstanceFileCopier GetInstanceFileCopier(FileInfo source, string destination, DirectoryCopyOptions directoryCopyOptions)
        {
            // Any option other than UpgradeDeployment takes the non-upgrade branch.
            var isUpgrade = directoryCopyOptions == DirectoryCopyOptions.UpgradeDeployment;
            // Lower-casing makes the match ignore case, so "Net.Config" is treated as net.config.
            var lowerCaseFileName = source.Name.ToLowerInvariant();

            // On upgrade, epicsvcmaster-x86.exe.config gets the monitoring-section merge and
            // interconnect.exe.config the non-configurable-sections copier; otherwise only
            // net.config merges environment attributes. Every other file is copied as is.
            if (isUpgrade)
            {
                switch (lowerCaseFileName)
                {
                    case "epicsvcmaster-x86.exe.config":
                        return new EpicMonitoringSectionFileCopier(source, destination);

                    case "interconnect.exe.config":
                        return new NonConfigurableSectionsFileCopier(source, destination);
                }
            }
            else
            {
                if (lowerCaseFileName == "net.config")
                {
                    return new EnvironmentAttributesFileCopier(source, destination, new CopyEnvironmentAttributesHelper());
                }
            }

            return new SimpleInstanceFileCopier(source, destination);
        }
    }
}
