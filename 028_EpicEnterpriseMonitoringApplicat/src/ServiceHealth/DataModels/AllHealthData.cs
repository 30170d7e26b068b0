/*
 * Top-level health payload: service groups, a support number string and whether the current user
 * is authorized.
 */
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth.DataModels
{
    public class AllHealthData
    {
        public List<ServiceHealthServiceGroup> ServiceData { get; set; }
        public string SupportNumber { get; set; }

        public bool IsUserAuthorized { get; set; }
    }
}
