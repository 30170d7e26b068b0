/*
 * Supplies one fixed key name to ProtectedUserKeyBaseConfig through the GetKeyName override; all
 * other behaviour is inherited from that base.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;


namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    public class ErrorLoggingProtectedUserKeyConfig : ProtectedUserKeyBaseConfig
    {
        protected override string GetKeyName()
        {
            return "epic.enterpriseservices.errorlogging";
        }
    }
}
