/*
 * Named group of services; ServiceHealthStatus adds services into it keyed by ServiceID.
 */
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth.DataModels
{
    public class ServiceHealthServiceGroup
    {
        public string ServiceHealthGroupName { get; set; }
        public List<ServiceHealthService> ServiceGroupServices { get; set; }
    }
}
