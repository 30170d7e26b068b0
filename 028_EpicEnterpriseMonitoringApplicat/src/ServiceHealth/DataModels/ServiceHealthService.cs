/*
 * One monitored service inside a group, identified by ServiceID, with one details entry per
 * environment resource that reported a status.
 */
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth.DataModels
{
    public class ServiceHealthService
    {
        public int ServiceID { get; set; }
        public string ServiceName { get; set; }
        public string ServiceDescription { get; set; }
        public List<ServiceHealthServiceEnvironmentDetails> ServiceEnvironments { get; set; }
    }
}
