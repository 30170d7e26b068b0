using System;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// Points an instance's Windows service at the service executable of another folder.
    /// </summary>
    internal class PrimaryServiceUpdater : AutomationObservableBase
    {
        private readonly IExtendedServiceController _service;
        private readonly string _binaryPath;

        internal PrimaryServiceUpdater(IExtendedServiceController service, string binaryPath)
        {
            _service = service ?? throw new ArgumentNullException(nameof(service));
            _binaryPath = binaryPath ?? throw new ArgumentNullException(nameof(binaryPath));
        }

        /// <param name="enabled">False to leave the service disabled (maintenance mode).</param>
        internal bool UpdatePrimaryService(bool enabled)
        {
            var factory = new ServiceOperatorFactory(new ServiceUpdateConfiguration(_service.ServiceName), false);
            using (var serviceOperator = factory.GetServiceOperator())
            using (SubscribeTo(serviceOperator))
            {
                OnDebug($"Updating service {_service.ServiceName} from '{_service.BinaryPath}' to '{_binaryPath}'");
                return serviceOperator.UpdateServicePath(_binaryPath, enabled);
            }
        }
    }
}
