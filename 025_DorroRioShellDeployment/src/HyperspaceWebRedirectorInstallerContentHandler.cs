/*
 * Content handler whose AssumeWebConfigPresent always reports true to the IIS application
 * installer.
 */
using Epic.Release.Administration.Web;

namespace DorroRio.Shell.Deployment
{
	internal class HyperspaceWebRedirectorInstallerContentHandler : IContentHandler
	{
		bool IContentHandler.AssumeWebConfigPresent => true;
	}
}
