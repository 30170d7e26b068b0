/*
 * Supplies a fixed key name to the inherited protected-user-key configuration by overriding
 * GetKeyName alone.
 */
using System;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    public class EpiccareAcgIntegratorCdwProtectedUserKeyConfig : ProtectedUserKeyBaseConfig
    {
        protected override string GetKeyName()
        {
            return "epic.epiccare.ACGintegratorCDW";
        }
    }
}
