/*
 * Gives the inherited protected-user-key configuration one fixed key name through its GetKeyName
 * override.
 */
using System;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    public class Claims3mProtectedUserKeyConfig : ProtectedUserKeyBaseConfig
    {
        protected override string GetKeyName()
        {
            return "epic.claims.3MHosting";
        }
    }
}
