using System.Security.Cryptography.X509Certificates;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Interface to expose the ApplicationKey propery
    /// ONLY classes that implement this value get their keys saved and updated with the ApplicationKey values
    /// </summary>
    public interface IProtectedUserKeyConfig
    {
        /// <summary>
        /// The application key used to protect the various private keys within the config objects
        /// </summary>
        string ApplicationKey { get; }
    }
}
