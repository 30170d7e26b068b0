using System.Security;

namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// A web application whose pool runs under a user name and password from the configuration.
    /// </summary>
    public interface IWebApplicationConfigurationInfo : IBasicWebApplicationInfo {
        string ApplicationPoolUsername { get; }

        SecureString ApplicationPoolUserPassword { get; }
    }
}
