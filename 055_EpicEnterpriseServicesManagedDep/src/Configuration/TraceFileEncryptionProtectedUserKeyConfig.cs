/*
 * A protected-user-key configuration whose sole change to its base is the constant name GetKeyName
 * returns.
 */
using System;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{

    [Serializable]
    public class TraceFileEncryptionProtectedUserKeyConfig : ProtectedUserKeyBaseConfig
    {

        protected override string GetKeyName()
        {
            return "epic.enterpriseservices.diagnostics";
        }
    }
}
