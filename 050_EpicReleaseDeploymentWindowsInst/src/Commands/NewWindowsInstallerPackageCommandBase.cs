using Epic.Release.Diagnostics;
using Microsoft.Deployment.WindowsInstaller;
using System;
using System.Collections;
using System.Management.Automation;

namespace Epic.Release.Deployment.WindowsInstaller.Commands
{
    /// <summary>
    /// A base class for a Windows Installer cmdlets.
    /// </summary>
    public abstract class NewWindowsInstallerPackageCommandBase : Cmdlet
    {
        /// <summary>
        /// Gets or sets the logging mode.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [WindowsInstallerLogModes]
        public InstallLogModes LoggingMode { get; set; }

        /// <summary>
        /// Gets or sets the log file path.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public String LogPath { get; set; }
        
        /// <summary>
        /// Extra installer properties. Keys and values are converted with ToString, and entries
        /// with a blank key are skipped.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public IDictionary Property { get; set; }

        /// <summary>
        /// Gets/sets the maximum number of minutes to wait for the queries and operations to complete.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public Int32 MaxWaitTime { get; set; } = 30;

        /// <summary>
        /// Gets/sets whether any removed updates are allowed.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter AllowAnyRemovedUpdates { get; set; }
        
        /// <summary>
        /// Gets/sets additional updates that are added to the package's removed updates.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public String[] RemovedUpdate { get; set; }

        /// <summary>
        /// Updates the package with the default parameters for the cmdlet.
        /// </summary>
        protected void UpdatePackage(WindowsInstallerPackageBase outputPackage)
        {
            outputPackage.Logging = LoggingMode;
            outputPackage.LogPath = LogPath;
            // Measured in minutes, with a default of 30.
            outputPackage.MaxWaitTimeInMinutes = MaxWaitTime;
            outputPackage.AllowAnyRemovedUpdates = AllowAnyRemovedUpdates;
            
            if(RemovedUpdate != null)
            {
                // Added by set union, so names already present in the package's removed updates
                // are not duplicated.
                outputPackage.RemovedUpdates.UnionWith(RemovedUpdate);
            }

            // Applied last, so these properties overwrite same-named entries already on the
            // package.
            this.AddPropertyToPackage(outputPackage);
        }
        
        protected void AddPropertyToPackage(WindowsInstallerPackageBase outputPackage)
        {
            // With no Property argument the package's existing properties are left unchanged.
            if (Property == null)
            {
                return;
            }
            
            foreach (DictionaryEntry entry in Property)
            {
                String name = entry.Key?.ToString();
                // A null value is stored as null and is not skipped. Only blank names are skipped.
                String value = entry.Value?.ToString();

                if (String.IsNullOrWhiteSpace(name))
                    continue;

                // Assigning by indexer means a later entry with the same name replaces an earlier
                // one.
                outputPackage.Properties[name] = value;
            }
        }
    }
}
