/*
 * Builds a new IIS application installer for a redirector from website, application path, pool and
 * virtual paths; Force, content handler and settings keep their defaults.
 */
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;

namespace DorroRio.Shell.Deployment
{
	public class RedirectorIisApplicationInstallerFactory : IRedirectorIisApplicationInstallerFactory
	{
		public IInstallable CreateInstaller(string websiteName, string applicationPath, string applicationPoolName, VirtualPathMap virtualPaths)
		{
			return new IisApplicationInstaller
			{
				WebsiteName = websiteName,
				ApplicationPath=applicationPath,
				ApplicationPoolName=applicationPoolName,
				VirtualPaths =virtualPaths
			};
		}
	}
}
