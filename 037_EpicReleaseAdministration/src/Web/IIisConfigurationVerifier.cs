using Epic.Release.Diagnostics;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Verifies whether the IIS configuration is correct for an ECSM environment
    /// </summary>
    public interface IIisConfigurationVerifier : IAutomationObservable
    {
        /// <summary>
        /// Verifies the configuration
        /// </summary>
        /// <param name="configuration">The config to verify</param>
        /// <returns>A value indicating whether the configuration is correct</returns>
        bool Verify(Configuration configuration);
    }
}
