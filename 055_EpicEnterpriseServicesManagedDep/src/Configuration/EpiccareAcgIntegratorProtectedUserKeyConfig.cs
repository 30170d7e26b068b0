/*
 * Overrides only GetKeyName, so this configuration differs from its base solely by the returned
 * key name.
 */
using System;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    public class EpiccareAcgIntegratorProtectedUserKeyConfig : ProtectedUserKeyBaseConfig
    {
        protected override string GetKeyName()
        {
            return "epic.epiccare.ACGintegratorACG";
        }
    }
}
