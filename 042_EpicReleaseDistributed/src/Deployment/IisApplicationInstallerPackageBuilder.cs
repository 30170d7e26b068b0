/*
 * Builds an IIS application installable by passing the settings to IisApplicationInstallerBuilder
 * and returning whatever that builder produces.
 */
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;

namespace Epic.Release.Distributed.Deployment
{
    public class IisApplicationInstallerPackageBuilder : InstallablePackageBuilderBase<IIisApplicationInstallerSettings>
    {
        public override IInstallable Build(IIisApplicationInstallerSettings configuration)
        {
            var installerBuilder = new IisApplicationInstallerBuilder(configuration);
            return installerBuilder.Build();
        }
    }
}
