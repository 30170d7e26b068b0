using System;
using System.Threading.Tasks;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.AppSync
{
    public interface IDistributedAgentApiDirect
    {
        /// <summary>
        /// Requests that the agent install a specific app update.
        /// </summary>
        /// <param name="app">The application</param>
        /// <param name="timeout">The <see cref="TimeSpan"/> to wait for a response.</param>
        Task<ForceUpdateResult> RequestUpdateAsync(Application app, TimeSpan timeout);

        /// <summary>Returns true if Satellite is installed and has the "install complete" registry flag set.</summary>
        bool IsAgentInstalled();

        /// <summary>Gets the version of the currently-installed Satellite package.</summary>
        /// <exception cref="Exception" accessor="get">The string returned by the Satellite registry key for version cannot be parsed into <see cref="T:System.Version" />.</exception>
        Version GetInstalledVersion();

        /// <summary>
        /// Gets the satellite path from the registry
        /// </summary>
        string GetInstalledLocation();
    }
}
