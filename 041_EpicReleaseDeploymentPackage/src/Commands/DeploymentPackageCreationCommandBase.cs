using System;
using System.Collections.Generic;
using System.IO;
using System.Management.Automation;
using Epic.Release.Administration;
using Epic.Release.Administration.Web;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Versioning;

namespace Epic.Release.Deployment.Package.Commands
{
    /// <summary>
    /// Base of the New-ECSM...Package cmdlets: the cmdlet form of <see cref="DeploymentPackageBuilderBase{TConfiguration, TPackage}"/>.
    /// Creates the package (<see cref="CreateDeploymentPackage"/>), gives it the package files, deployment information, web
    /// applications and shortcuts, lets the derived cmdlet add its own properties, and writes it out.
    /// </summary>
    public abstract class DeploymentPackageCreationCommandBase<TPackage> : PSCmdlet
        where TPackage : DeploymentPackage
    {
        /// <summary>The base package (.epicbase / .epicpack) file.</summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public string BasePackagePath { get; set; }

        /// <summary>The pack package file.</summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public string PackPackagePath { get; set; }

        /// <summary>The custom pack package file.</summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public string CustomPackPackagePath { get; set; }

        /// <summary>Where the package's payload goes.</summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Epic.Release.Administration.Commands.PackageDeploymentInfo]
        public PackageDeploymentInfo DeploymentInfo { get; set; }

        /// <summary>The IIS web applications the package installs.</summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public WebApplicationInfo[] WebApplication { get; set; } = new WebApplicationInfo[0];

        /// <summary>The package version, where no base package gives it.</summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public Version Version { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter Force { get; set; }

        /// <summary>
        /// The version the package will install: the base package's pack version, else <see cref="Version"/>; null
        /// when neither is known. Set before <see cref="CreateDeploymentPackage"/> runs.
        /// </summary>
        protected PackageVersion CalculatedPackageInstallerVersion { get; private set; }

        protected abstract TPackage CreateDeploymentPackage();

        protected virtual IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> GetAdditionalWebConfigurationSettings(string webApplicationId)
        {
            yield break;
        }

        protected virtual void SetExtendedPackageProperties(TPackage package)
        {
        }

        protected override void ProcessRecord()
        {
            CalculatedPackageInstallerVersion = CalculatePackageInstallerVersion();
            TPackage package = CreateDeploymentPackage();
            using (new CmdletObserver(this, package))
            {
                package.Force = Force;
                package.BasePackage = GetPackageFileInfo(BasePackagePath);
                package.PackPackage = GetPackageFileInfo(PackPackagePath);
                package.CustomPackPackage = GetPackageFileInfo(CustomPackPackagePath);
                package.DeploymentInfo = DeploymentInfo;

                if (Version != null)
                {
                    package.SetPackageVersion(Version);
                }

                foreach (WebApplicationInfo webApplication in WebApplication)
                {
                    WebApplicationHelper.AddIisInstaller(package, webApplication, GetAdditionalWebConfigurationSettings(webApplication.WebApplicationId),
                        NetworkDirectorySetPermissionBehavior.ErrorOnFailure);
                }

                ShortcutHelper.AddShortcutInstallers(package);
                SetExtendedPackageProperties(package);
            }

            WriteObject(package);
        }

        private PackageVersion CalculatePackageInstallerVersion()
        {
            if (!string.IsNullOrEmpty(BasePackagePath))
            {
                PackageVersion packVersion = new PackageParserFactory().CreatePackageParser(GetUnresolvedProviderPathFromPSPath(BasePackagePath)).PackVersion;
                if (packVersion != null)
                {
                    return packVersion;
                }
            }

            return Version != null ? new PackageVersion(Version) : null;
        }

        private IPackageFileInfo GetPackageFileInfo(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            string fullPath = GetUnresolvedProviderPathFromPSPath(path);
            using (var stream = File.OpenRead(fullPath))
            {
                return new PackageFileInfo { Path = fullPath, Hash = Transform.GetHashHex(stream) };
            }
        }
    }
}
