using System;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// Removes the package's staging Interconnect (its MSI product); a failure only warns, the instance being gone.
    /// </summary>
    internal class StagingUninstaller : AutomationObservableBase
    {
        private readonly InterconnectCommandProxy _commandProxy;
        private readonly InterconnectPackage _package;

        internal StagingUninstaller(InterconnectCommandProxy commandProxy, InterconnectPackage package)
        {
            _commandProxy = commandProxy ?? throw new ArgumentNullException(nameof(commandProxy));
            _package = package ?? throw new ArgumentNullException(nameof(package));
        }

        internal void Run()
        {
            try
            {
                using (SubscribeTo(_commandProxy))
                {
                    _commandProxy.UninstallMsi(_package);
                }
            }
            catch (Exception ex)
            {
                OnWarning("Unable to remove the staging Interconnect: " + ex.Message);
                OnDebug(ex);
            }
        }
    }
}
