/*
 * Enumerates four directory copy modes for instance helper operations.
 */
namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal enum DirectoryCopyOptions
    {
        InstanceCopy,
        UpgradeDeployment,
        ConfigurationDeployment,
        GeneratedServicesCopy
    }
}
