/*
 * Creates an installable unit for a redirector IIS application from site, path, pool and virtual
 * path map.
 */
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;

namespace DorroRio.Shell.Deployment
{
    public interface IRedirectorIisApplicationInstallerFactory
    {
        IInstallable CreateInstaller(string websiteName, string applicationPath, string applicationPoolName, VirtualPathMap virtualPaths);
    }
}
