using System;
using System.ServiceModel;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// This allows the service host to be configured programmatically and not by configuration in the app.config file
    /// </summary>
    public class ServiceHostNoConfig : ServiceHost
    {
        public ServiceHostNoConfig(Type serviceType, params Uri[] baseAddresses)
            : base(serviceType, baseAddresses)
        { }

        /// <summary>
        /// Left empty so the base class does not read service settings from app.config; endpoints
        /// and behaviors must be added in code.
        /// </summary>
        protected override void ApplyConfiguration()
        {}
    }
}
