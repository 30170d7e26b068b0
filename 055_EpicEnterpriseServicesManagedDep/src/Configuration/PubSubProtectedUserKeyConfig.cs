/*
 * Overrides only GetKeyName, returning a constant key name, and inherits the rest of its behaviour
 * from ProtectedUserKeyBaseConfig.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    public class PubSubProtectedUserKeyConfig : ProtectedUserKeyBaseConfig
    {
        protected override string GetKeyName()
        {
            return "epic.enterpriseservices.pubsub";
        }
    }
}
