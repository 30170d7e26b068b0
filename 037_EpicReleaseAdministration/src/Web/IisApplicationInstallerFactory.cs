/*
 * Creates a new IisApplicationInstaller behind the IIisApplicationInstaller interface; Create is
 * virtual so subclasses can substitute another one.
 */
using System.ServiceProcess;

using Microsoft.Web.Administration;

using System.Management.Automation;
using Epic.Release.Deployment;
using Epic.Release.Versioning;

namespace Epic.Release.Administration.Web
{
    internal class IisApplicationInstallerFactory
    {
		public virtual IIisApplicationInstaller Create()
		{
			return new IisApplicationInstaller();
		}
	}
}
