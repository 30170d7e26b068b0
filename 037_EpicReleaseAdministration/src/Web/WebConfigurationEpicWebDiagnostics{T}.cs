/*
 * Checks and applies the same tracing settings as the non-generic version, but works on any XML
 * configuration document type T and names the file in its messages. CheckConfiguration compares
 * the alert handler's path value with TraceXDirectory and then checks the directory permissions.
 * SetConfiguration applies the permissions, enables the section, writes the path and commits;
 * after a failure it tries to commit enabled=false instead. DirectorySetPermissionBehavior governs
 * both permission steps: Skip bypasses them, WarningOnFailure turns the permission object's errors
 * into warnings, and the default ErrorOnFailure leaves them as errors.
 */
using Epic.Release.Diagnostics;
using System;
using System.Security.AccessControl;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Administration.Web
{

    /// <summary>
    /// Defines Web configuration settings for epic.web.diagnostics.
    /// </summary>
    /// <typeparam name="T">The type of configuration document to use.</typeparam>
    [Serializable]
    public class WebConfigurationEpicWebDiagnostics<T> : AutomationObservableBase, IWebConfigurationSetting<T>
         where T : Xml.IXmlConfigurationDocument
    {
        /// <summary>
        /// The application pool user name
        /// </summary>
        private readonly string _appPoolUserName;

        /// <summary>
        /// The file permission operations
        /// </summary>
        private readonly FilePermissionOperations _filePermissionOperations;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WebConfigurationEpicWebDiagnostics" /> class.
        /// </summary>
        /// <param name="traceXDirectory">Trace XML directory for Epic.Web.Diagnostics.</param>
        /// <param name="applicationPoolUserName">The setting application.</param>
        public WebConfigurationEpicWebDiagnostics(string traceXDirectory, string applicationPoolUserName) :
            this(traceXDirectory, applicationPoolUserName, new FilePermissionOperations())
        {
        }

        /// <summary>
        /// Gets or sets the directory set permission behavior.
        /// </summary>
        /// <value>
        /// The directory set permission behavior.
        /// </value>
        public NetworkDirectorySetPermissionBehavior DirectorySetPermissionBehavior { get; set; } = NetworkDirectorySetPermissionBehavior.ErrorOnFailure;

        /// <summary>
        /// Initializes a new instance of the <see cref="WebConfigurationEpicWebDiagnostics" /> class.
        /// </summary>
        /// <param name="traceXDirectory">Trace XML directory for Epic.Web.Diagnostics.</param>
        /// <param name="applicationPoolUserName">The setting application.</param>
        /// <param name="filePermissionOperations">The file permission operations.</param>
        /// <exception cref="ArgumentNullException">
        /// traceXDirectory
        /// or
        /// filePermissionOperations
        /// </exception>
        internal WebConfigurationEpicWebDiagnostics(string traceXDirectory, string applicationPoolUserName, FilePermissionOperations filePermissionOperations)
        {
            // An empty string also throws ArgumentNullException, not ArgumentException.
            if (string.IsNullOrEmpty(traceXDirectory))
            {
                throw new ArgumentNullException(nameof(traceXDirectory));
            }

            TraceXDirectory = traceXDirectory;
            // May be null or empty, in which case GetAppPoolIdentity falls back to the IIS_IUSRS
            // group.
            _appPoolUserName = applicationPoolUserName;
            // A null operations object fails at construction instead of at the first check or
            // update.
            _filePermissionOperations = filePermissionOperations ?? throw new ArgumentNullException(nameof(filePermissionOperations));
        }

        /// <summary>
        /// Gets the Epic.Web.Diagnostics setting trace XML directory.
        /// </summary>
        internal string TraceXDirectory { get; }

        #endregion

        #region IWebConfigurationSetting<T> Members

        /// <summary>
        /// The epic.web.diagnostics configuration section
        /// </summary>
        internal const string EpicWebDiagnosticsSectionXPath = "configuration/epic.web.diagnostics";

        /// <summary>
        /// The trace file path element xpath
        /// </summary>
        internal const string TraceFilePathElementXPath = "configuration/epic.web.diagnostics/alertHandlers/add" +
            "[@type=\"DorroRio.Diagnostics.AlertHandlers.Web.SaveTracingAlertHandler, DorroRio.Diagnostics.Web\"]" +
            "/properties/add[@name=\"path\"]";

        /// <summary>
        /// Determines whether the configuration for 'epic.web.diagnostics' is set correctly.
        /// </summary>
        /// <param name="config">The configuration file.</param>
        /// <returns><see langword="true"/> if the configuration has the correct configuration; otherwise <see langword="false"/>.</returns>
        public bool CheckConfiguration(T config)
        {
            // The && short-circuits, so permissions are only checked once the path value matches.
            // The enabled attribute is not read.
            return CheckConfigValue(config) && CheckDirectoryPermissions();
        }

        /// <summary>
        /// Takes the base interface, which every T satisfies through the constraint.
        /// </summary>
        private bool CheckConfigValue(Xml.IXmlConfigurationDocument config)
        {
            string setting = config.GetElementAttribute(TraceFilePathElementXPath, "value");
            // A null result counts as a missing setting; an empty string is handled as a mismatch
            // below.
            if (setting == null)
            {
                OnVerbose($"Unable to find setting '{nameof(TraceXDirectory)}' in path '{EpicWebDiagnosticsSectionXPath}' in {config.FileName}");
                return false;
            }

            // The comparison is ordinal and case-sensitive, so a path differing only in letter
            // case fails the check.
            if (!setting.Equals(TraceXDirectory))
            {
                //Equals is null-safe, no need to guard against TraceXDirectory being null, since we throw in the constructor during null.
                if (string.IsNullOrEmpty(setting))
                {
                    // Only changes what the message shows.
                    setting = "empty";
                }
                OnVerbose($"The value of setting '{nameof(TraceXDirectory)}' is '{setting} in {config.FileName}', which is different from the expected value '{TraceXDirectory}'");
                return false;
            }

            return true;
        }

        private bool CheckDirectoryPermissions()
        {
            // With Skip, the check reports success without touching the file system, so
            // CheckConfiguration then depends on the path value alone.
            if (DirectorySetPermissionBehavior == NetworkDirectorySetPermissionBehavior.Skip)
            {
                OnDebug("Skipping directory permission check due to context.");
                return true;
            }

            // For example, WarningOnFailure gives ErrorAsWarning true, while ErrorOnFailure gives
            // false, leaving errors as errors.
            var whitelist = this.SubscribeTo(_filePermissionOperations.ConfigureObservable(new ConfiguredObservableOptions { ErrorAsWarning = DirectorySetPermissionBehavior == NetworkDirectorySetPermissionBehavior.WarningOnFailure }));
            try
            {
                IPathsForPermissionsChecking paths = GetPathsForPermissions();
                var principal = GetAppPoolIdentity();
                IDesiredPermissionsSet desirePermissions = GetDesiredPermissions();

                return _filePermissionOperations.CheckPermissions(paths, principal, desirePermissions);
            }
            finally
            {
                // The subscription is released in finally, so messages stop being forwarded even
                // if building the inputs or checking throws.
                whitelist?.Dispose();
            }
        }

        /// <summary>
        /// Sets the desired configuration for 'epic.web.diagnostics'.
        /// </summary>
        /// <param name="config">The configuration file.</param>
        /// <param name="applicationName">The application name.</param>
        /// <param name="whatIf">Whether to log operations instead of applying them.</param>
        public void SetConfiguration(T config, string applicationName, bool whatIf)
        {
            // Logged in whatIf mode as well; with whatIf set nothing below runs.
            OnVerbose($"Setting '{nameof(TraceXDirectory)}' in '{EpicWebDiagnosticsSectionXPath}' to '{TraceXDirectory}'");
            if (!whatIf)
            {
                try
                {
                    // Runs before any edit, so a permission failure that throws leaves tracing
                    // unenabled and goes to the disable fallback.
                    SetDirectoryPermissions();
                    // Creates the section when absent so the enabled attribute has a target.
                    config.EnsureConfigSection(EpicWebDiagnosticsSectionXPath);
                    config.SetElementAttribute(EpicWebDiagnosticsSectionXPath, "enabled", "true");
                    config.SetElementAttribute(TraceFilePathElementXPath, "value", TraceXDirectory);
                    // One commit covers the enabled flag and the path value.
                    config.Commit();
                }
                catch (Exception ex)
                {
                    // Reported as a warning, so a tracing setup failure does not end the caller's
                    // operation.
                    OnWarning(Knowledgebase.GetTraceLogSettingsError(ex, this, TraceXDirectory));
                    OnDebug(ex);
                    try
                    {                       
                        OnVerbose("Disabling tracing since the tracing setup failed.");
                        // Tries to switch the section off and commit, rather than leave tracing
                        // enabled after a partial setup.
                        config.SetElementAttribute(EpicWebDiagnosticsSectionXPath, "enabled", "false");
                        config.Commit();
                    }
                    catch(Exception ex2)
                    {
                        // Only a warning, so the original failure stays the one reported with
                        // details.
                        OnWarning("Tracing could neither be set up as desired nor disabled entirely. Check the Event Viewer for failures related to tracing.");
                        OnDebug(ex2);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Internal and virtual, so a derived type can replace the permission step used by
        /// SetConfiguration.
        /// </summary>
        internal virtual void SetDirectoryPermissions()
        {
            // Exit early
            if (DirectorySetPermissionBehavior == NetworkDirectorySetPermissionBehavior.Skip)
            {
                // Under Skip, SetConfiguration goes on to edit the config without granting any
                // permissions.
                OnDebug("Skipping setting directory permission due to context.");
                return;
            }

            //Unsubscribe when finished
            var whitelist = this.SubscribeTo(_filePermissionOperations.ConfigureObservable(new ConfiguredObservableOptions { ErrorAsWarning = DirectorySetPermissionBehavior == NetworkDirectorySetPermissionBehavior.WarningOnFailure }));
            try
            {          
                IPathsForPermissions paths = GetPathsForPermissions();
                var principal = GetAppPoolIdentity();
                IDesiredPermissionsSet desirePermissions = GetDesiredPermissions();

                _filePermissionOperations.UpdatePermissions(paths, principal, desirePermissions);
            }
            finally
            {
                // Disposed in finally so the forwarding ends even when UpdatePermissions throws.
                whitelist?.Dispose();
            }
        }

        private IPathsForPermissions GetPathsForPermissions()
        {
            // The trace directory is the only path, and the flag asks for it to be created when
            // missing.
            return new PathsForPermissions
            {
                PhysicalPaths = new[] { TraceXDirectory },
                CreateFolderIfDoesNotExist = true
            };
        }

        private EncapsulatedIdentityReference GetAppPoolIdentity()
        {
            if (string.IsNullOrEmpty(_appPoolUserName))
            {
                // Falls back to the IIS_IUSRS group, referred to by its well-known SID.
                return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-32-568", "IIS_IUSRS");
            }

            // Splits the configured name into an account reference and a SAM name, which the
            // directory lookup then turns into an encapsulated SID.
            var account = AccountNameHelper.ToDomainAndSam(_appPoolUserName, out string applicationPoolSamUserName);
            return DirectoryServiceHelper.DomainAndSamToEncapsulatedSid(_appPoolUserName, account, applicationPoolSamUserName, out var ex);
        }

        private IDesiredPermissionsSet GetDesiredPermissions()
        {
            // Grants data, attribute, execute and child-deletion rights while denying Delete,
            // ChangePermissions and TakeOwnership. Pool writers can then manage files inside the
            // directory but cannot remove the directory or change its ACL.
            return new DesiredPermissionsSet
            {
                AllowDesiredPermissions = new DesiredPermissions
                {
                    DesiredRights = FileSystemRights.ReadData
                                  | FileSystemRights.WriteData
                                  | FileSystemRights.AppendData
                                  | FileSystemRights.ReadExtendedAttributes
                                  | FileSystemRights.WriteExtendedAttributes
                                  | FileSystemRights.ExecuteFile
                                  | FileSystemRights.DeleteSubdirectoriesAndFiles
                                  | FileSystemRights.ReadAttributes
                                  | FileSystemRights.ReadPermissions
                                  | FileSystemRights.WriteAttributes
                },
                DenyDesiredPermissions = new DesiredPermissions
                {
                    DesiredRights = FileSystemRights.ChangePermissions
                                  | FileSystemRights.Delete
                                  | FileSystemRights.TakeOwnership
                }
            };
        }
    }
}
