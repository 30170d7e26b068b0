using System;
using System.Management.Automation;
using Epic.Release.Deployment.Commands;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Diagnostics;
using Epic.Release.Automation;
using Microsoft.Deployment.WindowsInstaller;

namespace Epic.Release.Deployment.WindowsInstaller.Commands
{
    /// <summary>
    /// Creates a ClientPackPackage from a pack file plus a base package object, from a pack file
    /// plus a base package file, or from product and patch codes.
    /// </summary>
    [Cmdlet(
        VerbsCommon.New, 
        ClientPackPackage.CommandNoun,
        DefaultParameterSetName = PathAndBasePackageParameterSet,
        RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(ClientPackPackage))]
    public sealed class NewECSMClientPackPackageCommand : 
        NewWindowsInstallerPackageCommandBase,
        IModuleAssemblyInitializer
    {
        /// <summary>
        /// The command's noun.
        /// </summary>
        private const string CmdletNoun = ClientPackPackage.CommandNoun;

        /// <summary>
        /// The command's name, formatted like a PowerShell cmdlet (Verb-Noun).
        /// </summary>
        public const string Cmdlet = VerbsCommon.New + "-" + CmdletNoun;

        /// <summary>
        /// The name of the alias for this cmdlet, forced to lower case.
        /// </summary>
        private const string AliasName = "necppkg";

        /// <summary>
        /// The name of the parameter set used when the package path and base package is provided.
        /// </summary>
        private const string PathAndBasePackageParameterSet = "PathAndBasePackage";

        /// <summary>
        /// The name of the parameter set used when a package path and base package path is provided.
        /// </summary>
        private const string PathAndBasePathParameterSet = "PathAndBasePath";

        /// <summary>
        /// The name of the parameter set used when a product code is provided.
        /// </summary>
        private const string CodesParameterSet = "Codes";

        /// <summary>
        /// Instance constructor, sets default property values.
        /// </summary>
        public NewECSMClientPackPackageCommand()
        {
            // The defaults are set in the constructor so they apply when the caller omits these
            // parameters.
            this.LoggingMode = InstallLogModes.None;
            this.UninstallMode = ClientPackUninstallMode.AllPacks;
        }

        /// <summary>
        /// Gets/sets the path of the package on disk.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = PathAndBasePathParameterSet, Position = 0,
            ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = PathAndBasePackageParameterSet, Position = 0,
            ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        [PackageFileInfo]
        public IPackageFileInfo PackageFile { get; set; }

        /// <summary>
        /// When this is given, a base EpicMsiPackage is built from it in ProcessRecord and replaces
        /// any BasePackage.
        /// </summary>
        [Parameter(ParameterSetName = PathAndBasePathParameterSet, Position = 1,
            ValueFromPipelineByPropertyName = true)]
        [PackageFileInfo]
        public IPackageFileInfo BasePackageFile { get; set; }
        
        [Parameter(ParameterSetName = PathAndBasePackageParameterSet, Position = 1,
            ValueFromPipelineByPropertyName = true)]
        public EpicMsiPackage BasePackage { get; set; }

        /// <summary>
        /// Gets/sets the product code of the parent installation.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = CodesParameterSet, ValueFromPipelineByPropertyName = true)]
        public Guid ProductCode { get; set; }

        /// <summary>
        /// Gets/sets the package code for the patch. Use this to open the "original" patch in a family of the provided
        /// product code instead of the base product.
        /// </summary>
        [Parameter(ParameterSetName = CodesParameterSet, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public Guid? PatchCode { get; set; }

        /// <summary>
        /// Gets or sets the uninstall mode.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [PSDefaultValue(Value = ClientPackUninstallMode.AllPacks)]
        public ClientPackUninstallMode UninstallMode { get; set; }

        /// <summary>
        /// Creates the client pack package and writes it to the pipeline if no errors occurred.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Errors raised while the package is configured are collected by ErrorObserver. The
            // package is written only if none occurred.
            ClientPackPackage package = new ClientPackPackage();

            using (ErrorObserver errors = new ErrorObserver(package))
            {
                using (new CmdletObserver(this, package))
                {
                    // The shared settings, including Property, are applied to the client pack
                    // itself before the base package is handled.
                    UpdateClientPackPackage(package);
                    if(BasePackageFile != null)
                    {
                        // The base package gets the same logging, wait-time, removed-update and
                        // property settings as the pack.
                        BasePackage = new EpicMsiPackage();
                        using (new CmdletObserver(this, BasePackage))
                        {
                            BasePackage.PackageFile = BasePackageFile;
                            UpdatePackage(BasePackage);
                        }
                    }
                    
                    // Without a base file or base package, the client pack keeps whatever
                    // BasePackage it already has.
                    if(BasePackage != null)
                    {
                        package.BasePackage = BasePackage;
                    }
                    
                    // Property is applied to package.BasePackage in every parameter set, so the
                    // base install receives the same properties as the pack.
                    using (new CmdletObserver(this, package.BasePackage))
                    {
                        AddPropertyToPackage(package.BasePackage);
                    }
                }

                if (!errors.HasError)
                {
                    this.WriteObject(package);
                }
            }
        }

        private void UpdateClientPackPackage(ClientPackPackage outputPackage)
        {
            // A null PackageFile or an empty path makes the package be identified by codes
            // instead. In the Codes set, PatchCode may be null.
            if (!String.IsNullOrEmpty(this.PackageFile?.Path))
            {
                outputPackage.PackageFile = this.PackageFile;
            }
            else
            {
                outputPackage.ProductCode = this.ProductCode;
                outputPackage.PackageCode = this.PatchCode;
            }

            // AllPacks is the default set in the constructor.
            outputPackage.UninstallMode = this.UninstallMode;

            this.UpdatePackage(outputPackage);
        }
        
        void IModuleAssemblyInitializer.OnImport()
        {
            // Runs when the module is imported, so the short alias exists before the cmdlet is
            // first used.
            PowerShellHelper.CreateAlias(AliasName, Cmdlet);
        }
    }
}
