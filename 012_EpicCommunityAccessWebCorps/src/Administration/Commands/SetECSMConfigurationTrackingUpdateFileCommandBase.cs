namespace Epic.CommunityAccess.WebCorps.Administration.Commands
{
    using System.Management.Automation;

    using Epic.Release.Automation;
    using Epic.Release.Diagnostics;

    /// <summary>
    /// Writes the configuration tracking update file for an ECSM instance.
    /// </summary>
    public abstract class SetECSMConfigurationTrackingUpdateFileCommandBase<TInstance> : Cmdlet
        where TInstance : IIisInstance
    {
        /// <summary>
        /// Gets or sets the root drive.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string RootDrive { get; set; }

        /// <summary>
        /// Validates the root drive and writes the configuration tracking file.
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            // Runs before the updater is obtained, so a bad drive stops the record before anything
            // is written.
            this.ValidateRootDrive();

            ConfigurationTrackingUpdaterBase<TInstance> updater = GetConfigurationTrackingUpdater();

            // The observer is disposed even if either file operation throws.
            using (new CmdletObserver(this, updater))
            {
                updater.WriteConfigurationTrackingFile();

                // Runs only after the new tracking file is written; if writing throws, the legacy
                // file is left in place.
                updater.RemoveLegacyTrackingFile();
            }
        }

        /// <summary>
        /// Gets the configuration tracking updater.
        /// </summary>
        /// <returns>A configuration tracking updater.</returns>
        protected abstract ConfigurationTrackingUpdaterBase<TInstance> GetConfigurationTrackingUpdater();

        /// <summary>
        /// Determines if an instance is valid for updating EpicConfigurationUpdater.exe.
        /// </summary>
        /// <param name="instance">An IIS instance.</param>
        /// <returns>A value indicating whether the instance is a valid configuration tracking instance.</returns>
        protected abstract bool IsValidInstance(TInstance instance);

        protected abstract string GetInstanceDirectoryName(TInstance instance);

        /// <summary>
        /// Validates the root drive parameter.
        /// </summary>
        private void ValidateRootDrive()
        {
            // RootDrive must be exactly its own path root, ignoring case: "C:\" and "c:\" pass,
            // but "C:\Data" fails because its root is "C:\".
            if (!string.Equals(System.IO.Path.GetPathRoot(this.RootDrive), this.RootDrive, System.StringComparison.OrdinalIgnoreCase))
            {
                var ex = new System.ArgumentException("The RootDrive parameter is not formatted as a valid drive path.");
                WriteDebug(ex.Message);
                // ThrowTerminatingError does not return, so processing of this record ends here.
                ThrowTerminatingError(
                    PowerShellHelper.Translate(Knowledgebase.GetInvalidRootDriveError(this.RootDrive, ex)));
            }
        }
    }
}
