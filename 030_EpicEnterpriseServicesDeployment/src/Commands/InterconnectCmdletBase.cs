using System;
using System.Management.Automation;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.Commands
{
    /// <summary>
    /// Base class for Interconnect cmdlets that need to be explicitly imported such that
    /// aliasing will work.
    /// </summary>
    public abstract class InterconnectCmdletBase : Cmdlet
    {
        private readonly InstanceLocatorFactory _instanceLocatorFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="InterconnectCmdletBase"/> class.
        /// </summary>
        public InterconnectCmdletBase()
            : this(new InstanceLocatorFactory())
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InterconnectCmdletBase"/> class.
        /// </summary>
        /// <param name="locatorFactory">
        /// The instance locator factory.
        /// </param>
        internal InterconnectCmdletBase(InstanceLocatorFactory locatorFactory)
        {
            // A null factory is rejected here, so TryGetInstance can call it without checking.
            this._instanceLocatorFactory = locatorFactory ?? throw new ArgumentNullException(nameof(locatorFactory));
        }

        /// <summary>
        /// Tries the get the specified instance.
        /// </summary>
        /// <param name="instanceName">
        /// The instance name.
        /// </param>
        /// <param name="instance">
        /// The instance if it is found.
        /// </param>
        /// <returns>
        /// true if the instance is found.  Otherwise, false.
        /// </returns>
        internal bool TryGetInstance(string instanceName, out InterconnectInstances.Instance instance)
        {
            InstanceLocator locator = _instanceLocatorFactory.Create(instanceName);

            // The subscription lasts only for the lookup and is disposed even if the lookup
            // throws. Notifications from the locator reach this cmdlet only during that window.
            using (SubscribeTo(locator))
            {
                return locator.TryGetInstance(out instance);
            }
        }

        /// <summary>
        /// Subscribes to the observable and automatically handles exceptions.
        /// </summary>
        /// <param name="observable">
        /// The observable to subscribe to.
        /// </param>
        internal IDisposable SubscribeTo(IAutomationObservable observable)
        {
            return new CmdletObserver(this, observable);
        }
    }
}
