/*
 * New-ECSMSelfContainedPackage cmdlet. It loads a self-contained installer from a path and exposes
 * the installer's parameters as dynamic cmdlet parameters. It copies the bound values into the
 * installer and writes the installer to the pipeline. The installer is created lazily, so
 * GetDynamicParameters and ProcessRecord share one instance until ResetInstaller replaces it. A
 * Path change or the end of each record triggers that reset. Load failures are stored as an error
 * record that ProcessRecord writes, not thrown.
 */
using System;
using System.IO;
using System.Management.Automation;
using System.Reflection;

using Epic.Release.Automation;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Deployment.Commands
{
    [Cmdlet(VerbsCommon.New, "ECSMSelfContainedPackage",
        RemotingCapability = RemotingCapability.OwnedByCommand),
        OutputType(typeof(ISelfContainedInstaller))]
    public sealed class NewECSMSelfContainedPackageCommand : Cmdlet, IDynamicParameters,
        IModuleAssemblyInitializer
    {
        /// <summary>
        /// Holds the path after environment variable expansion.
        /// </summary>
        private string _path;
        /// <summary>
        /// Lazy so the load runs at most once per reset, whichever of GetDynamicParameters or
        /// ProcessRecord asks first.
        /// </summary>
        private Lazy<ISelfContainedInstaller> _installer;
        /// <summary>
        /// Set by GetInstaller on failure and cleared by every reset, so it is only meaningful
        /// after _installer.Value has been read.
        /// </summary>
        private ErrorRecord _lastInstallerCreationError;
        /// <summary>
        /// The parameters object handed out by GetDynamicParameters. PowerShell binds the dynamic
        /// parameter values into it once, so ProcessRecord copies them into each installer loaded later.
        /// </summary>
        private object _dynamicParameters;

        public NewECSMSelfContainedPackageCommand()
            : base()
        {
            // The lazy holder must exist before PowerShell binds Path or calls
            // GetDynamicParameters.
            this.ResetInstaller();
        }

        [Parameter(Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true),
        ValidateNotNullOrEmpty]
        public string Path
        {
            get
            {
                return _path;
            }
            set
            {
                // Normalize environment variables.
                string expandedPath = value != null ? Environment.ExpandEnvironmentVariables(value) : null;
                // Only a path that differs, ignoring case, discards the current installer.
                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, _path, expandedPath, true))
                {
                    _path = expandedPath;
                    this.ResetInstaller();
                }
            }
        }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter IgnoreAbsentFile
        {
            get;
            set;
        }

        protected override void ProcessRecord()
        {
            // Reading Value runs GetInstaller if needed, which is what sets the error checked
            // next.
            ISelfContainedInstaller installer = _installer.Value;
            if (_lastInstallerCreationError != null)
            {
                base.WriteError(_lastInstallerCreationError);
            }
            if (installer != null)
            {
                // Every writable property of the bound parameter object is copied by reflection
                // onto the new installer's Parameters, which must have a type that declares those
                // properties.
                if (_dynamicParameters != null)
                    foreach (PropertyInfo property in _dynamicParameters.GetType().GetProperties())
                        if (property.CanWrite)
                            property.SetValue(installer.Parameters, property.GetValue(_dynamicParameters));
                // FlushParameters runs inside a CmdletObserver scope tied to this cmdlet and the
                // installer, which is disposed right after.
                using (new CmdletObserver(this, installer))
                    installer.FlushParameters();
                base.WriteObject(installer);
            }

            // Reset after every record, so the next pipeline input loads a fresh installer even
            // when its path is unchanged; the bound dynamic parameter values are copied into it.
            this.ResetInstaller();
        }

        private void ResetInstaller()
        {
            _installer = new Lazy<ISelfContainedInstaller>(this.GetInstaller);
            _lastInstallerCreationError = null;
        }

        /// <summary>
        /// The checks run in order: blank path, invalid Windows path, missing file, then load. Each
        /// failure stores a translated error and returns null, except that a missing file with
        /// IgnoreAbsentFile gives a placeholder installer.
        /// </summary>
        private ISelfContainedInstaller GetInstaller()
        {
            if (String.IsNullOrWhiteSpace(_path))
            {
                _lastInstallerCreationError = Knowledgebase.GetSCPkgNoInstallerPath().Translate();
                return null;
            }
            if (!FileSystemOperations.IsWindowsPathValid(_path))
            {
                _lastInstallerCreationError = Knowledgebase.GetSCPkgInvalidInstallerPath(_path).Translate();
                return null;
            }
            if (!File.Exists(_path))
            {
                if (IgnoreAbsentFile)
                    return new PlaceholderSelfContainedInstaller(_path);
                _lastInstallerCreationError = Knowledgebase.GetSCPkgInstallerNotFound(_path).Translate();
                return null;
            }
            try
            {
                // A load exception becomes the stored error, so ProcessRecord writes a
                // non-terminating error instead of stopping the pipeline.
                return DeploymentHelper.LoadInstaller(_path);
            }
            catch (Exception e)
            {
                _lastInstallerCreationError = Knowledgebase.GetSCPkgInstallerCreationFailed(e, _path).Translate();
                return null;
            }
        }

        public object GetDynamicParameters()
        {
            // Forces the lazy load and keeps the returned object so ProcessRecord can copy its
            // bound values later; a failed load gives null, meaning no dynamic parameters.
            return _dynamicParameters = _installer.Value?.Parameters;
        }

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias("nescpkg", "New-ECSMSelfContainedPackage");
        }
    }
}
