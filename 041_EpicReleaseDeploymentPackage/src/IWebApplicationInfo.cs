using System.Management.Automation;

namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// A web application whose pool runs under a credential.
    /// </summary>
    public interface IWebApplicationInfo : IBasicWebApplicationInfo {
        PSCredential ApplicationPoolCredential { get; }
    }
}
