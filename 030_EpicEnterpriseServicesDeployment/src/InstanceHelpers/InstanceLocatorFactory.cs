using Epic.Release.Deployment;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>Used to obtain InstanceLocators from RegistryKeys.</summary>
    /// <remarks>Mainly used to enable unit testing</remarks>
    internal class InstanceLocatorFactory
    {
        /// <summary>Creates an InstanceLocator and initializes the instance with the specified instance name.</summary>
        /// <returns>The InstanceLocator instance</returns>
        public virtual InstanceLocator Create(string instanceName)
        {
            // A new locator and registry key factory per call; nothing is cached between locators.
            return new InstanceLocator(instanceName, new RegistryKeyFactory());
        }
    }
}
