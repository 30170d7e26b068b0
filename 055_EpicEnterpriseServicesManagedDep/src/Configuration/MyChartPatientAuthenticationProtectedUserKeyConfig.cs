/*
 * Returns one fixed key name through GetKeyName; everything else comes from
 * ProtectedUserKeyBaseConfig.
 */
using System;


namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    public class MyChartPatientAuthenticationProtectedUserKeyConfig : ProtectedUserKeyBaseConfig
    {
        protected override string GetKeyName()
        {
            return "epic.patientAccessAuthentication";
        }
    }
}
