using System;
using System.Management.Automation;
using Epic.Release.Deployment.Commands;
using Microsoft.Deployment.WindowsInstaller;
using Epic.Release.Diagnostics;
using Epic.Release.Automation;

namespace Epic.Release.Deployment.WindowsInstaller.Commands
{
    /// <summary>
    /// Cmdlet for creating an Epic MSI package object.
    /// </summary>
    /// <example>
    /// <code>
    /// $package = New-ECSMMsiPackage -PackageFile $localpath\MySoftware.msi
    /// </code>
    /// </example>
    [Cmdlet
        (
            VerbsCommon.New,
            EpicMsiPackage.CommandNoun,
            DefaultParameterSetName = PathParameterSet,
            RemotingCapability = RemotingCapability.PowerShell
        )
    ]
    [OutputType(typeof(MsiPackage), typeof(EpicMsiPackage))]
    public sealed class NewECSMMsiPackageCommand : NewWindowsInstallerPackageCommandBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// The command's noun.
        /// </summary>
        private const string CmdletNoun = EpicMsiPackage.CommandNoun;

        /// <summary>
        /// The command's name, formatted like a PowerShell cmdlet (Verb-Noun).
        /// </summary>
        public const string Cmdlet = VerbsCommon.New + "-" + CmdletNoun;

        /// <summary>
        /// The name of the alias for this cmdlet, forced to lower case.
        /// </summary>
        private const string Alias = "nemsipkg";

        /// <summary>
        /// The name of the parameter set used when the package path is provided.
        /// </summary>
        private const string PathParameterSet = "Path";

        /// <summary>
        /// The name of the parameter set used when a package product code is provided.
        /// </summary>
        private const string ProductCodeParameterSet = "ProductCode";

        /// <summary>
        /// Null means no package code was given. The public getter shows Guid.Empty for that case,
        /// but the package receives the null.
        /// </summary>
        private Guid? _packageCode;

        /// <summary>
        /// Instance constructor, sets default property values.
        /// </summary>
        public NewECSMMsiPackageCommand()
        {
            this.LoggingMode = InstallLogModes.None;
        }

        /// <summary>
        /// Gets/sets the path of the package on disk.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = PathParameterSet, Position = 0,
            ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        [PackageFileInfo]
        public IPackageFileInfo PackageFile { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = ProductCodeParameterSet, ValueFromPipelineByPropertyName = true)]
        public Guid ProductCode { get; set; }

        [Parameter(ParameterSetName = ProductCodeParameterSet, ValueFromPipelineByPropertyName = true)]
        public Guid PackageCode
        {
            get
            {
                // Guid.Empty is shown only when nothing was set. Explicitly setting Guid.Empty
                // stores it as a real value.
                return _packageCode ?? Guid.Empty;
            }

            set
            {
                _packageCode = value;
            }
        }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter ThirdParty { get; set; }

        /// <summary>
        /// Features that must not be OPTION_ABSENT before installing this package.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [Alias("Feature")]
        public String[] RequiredFeature { get; set; }

        /// <summary>
        /// Creates the package and writes it to the pipeline.
        /// </summary>
        protected override void ProcessRecord()
        {
            MsiPackage package;
            
            // ThirdParty produces a plain MsiPackage. Otherwise an EpicMsiPackage is created.
            if(ThirdParty)
            {
                package = new MsiPackage();
            }
            else
            {
                package = new EpicMsiPackage();
            }

            // Messages raised while the package is configured go to the cmdlet's streams. Unlike
            // the client pack command, the object is written even if errors were reported.
            using (new CmdletObserver(this, package))
            {
                this.UpdateMsiPackage(package);
            }

            this.WriteObject(package);
        }

        void UpdateMsiPackage(MsiPackage outputPackage)
        {
            // In the ProductCode parameter set PackageFile is null, so the package is identified
            // by its codes.
            if(PackageFile != null)
            {
                outputPackage.PackageFile = PackageFile;
            }
            else
            {
                outputPackage.ProductCode = ProductCode;
                // Passes the nullable field, not the property, so "not given" stays null rather
                // than becoming Guid.Empty.
                outputPackage.PackageCode = _packageCode;
            }

            // A null array is passed through as it is when RequiredFeature is omitted.
            outputPackage.RequiredFeatures = this.RequiredFeature;
            
            this.UpdatePackage(outputPackage);
        }
        
        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, Cmdlet);
        }
    }
}
