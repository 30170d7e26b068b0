using System;
using System.ServiceModel;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>This class inherits, and normally functions exactly like a <see cref="ServiceHost"/>, except that
    /// it ignores the config file and gives predictable results.
    /// </summary>
    public class ServiceHostNoConfig : ServiceHost
    {
        /// <summary>
        /// Same constructor as the ServiceHost.
        /// </summary>
        /// <param name="serviceType">Service type</param>
        /// <param name="baseAddresses">The base addresses of the hosted service.</param>
        public ServiceHostNoConfig(Type serviceType, params Uri[] baseAddresses) : base(serviceType, baseAddresses)
        {
        }

        /// <summary>
        /// This override for ApplyConfiguration essentially causes the service to ignore the config file.
        /// </summary>
        protected override void ApplyConfiguration()
        {
        }
    }
}
