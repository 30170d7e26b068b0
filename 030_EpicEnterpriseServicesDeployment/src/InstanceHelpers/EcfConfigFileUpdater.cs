using System;
using System.IO;
using Epic.Release.Diagnostics;
using static Epic.EnterpriseServices.DeploymentUtilities.InterconnectInstances;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// Sets the workstation ID (or the computer name) in the Ecf.config of a versioned instance.
    /// </summary>
    internal class EcfConfigFileUpdater : AutomationObservableBase
    {
        private readonly string _versionedInstanceName;
        private readonly InstanceLocatorFactory _locatorFactory;

        internal EcfConfigFileUpdater(string instanceName, Version instanceVersion) : this(instanceName, instanceVersion, new InstanceLocatorFactory()) { }

        internal EcfConfigFileUpdater(string instanceName, Version instanceVersion, InstanceLocatorFactory locatorFactory)
        {
            _versionedInstanceName = DeploymentConstants.GetVersionedInstanceName(instanceName, instanceVersion);
            _locatorFactory = locatorFactory ?? throw new ArgumentNullException(nameof(locatorFactory));
        }

        internal void Update(bool useComputerName, string workstationId)
        {
            InstanceLocator locator = _locatorFactory.Create(_versionedInstanceName);
            Instance instance;
            using (SubscribeTo(locator))
            {
                if (!locator.TryGetInstance(out instance))
                {
                    throw new DirectoryNotFoundException($"The instance {_versionedInstanceName} could not be found.");
                }
            }

            var helper = new EcfConfigFileHelper(instance.RootFolderPath);
            using (SubscribeTo(helper))
            {
                helper.CheckAndUpdate(new WorkstationInformation(useComputerName, workstationId));
            }
        }
    }
}
