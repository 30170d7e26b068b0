/*
 * GetKeyName, its only member, returns a constant key name for the inherited protected-user-key
 * configuration.
 */
using System;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    public class HostingIntermediateFileStoreProtectedUserKeyConfig : ProtectedUserKeyBaseConfig
    {

        protected override string GetKeyName()
        {
            return "epic.enterpriseservices.hosting";
        }
    }
}
