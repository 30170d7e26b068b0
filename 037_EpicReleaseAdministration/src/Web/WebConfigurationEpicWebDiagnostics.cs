/*
 * Checks and applies the web.config entries that point a tracing alert handler at a trace
 * directory, together with file-system permissions on that directory for the application pool
 * identity. CheckConfiguration passes only when the configured path equals TraceXDirectory and the
 * permission check also succeeds. SetConfiguration grants the permissions first, then enables the
 * section, writes the path and commits; on any failure it tries to write enabled=false and commit
 * instead. The check and the update share helpers that build the same path list, identity and
 * allow/deny rights, and both forward the permission object's messages through a temporary
 * subscription.
 */
using System;
using System.Security.AccessControl;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Configuration for SaveTracing AlertHandler in web.config
    /// </summary>
    [Serializable]
    public class WebConfigurationEpicWebDiagnostics : AutomationObservableBase, IWebConfigurationSetting
    {
        /// <summary>
        /// The account name of the pool identity; null or empty makes GetAppPoolIdentity fall back
        /// to the IIS_IUSRS group.
        /// </summary>
        private readonly string _appPoolUserName;
        /// <summary>
        /// Does the permission checks and updates; the internal constructor lets another instance
        /// be supplied.
        /// </summary>
        private readonly FilePermissionOperations _filePermissionOperations;

        /// <summary>
        /// The section whose enabled attribute SetConfiguration turns on, or off after a failure.
        /// </summary>
        internal const string EpicWebDiagnosticsSectionXPath = "configuration/epic.web.diagnostics";

        /// <summary>
        /// Selects the path property under the alert handler entry whose type attribute matches
        /// this text exactly; the directory itself is kept in that element's value attribute.
        /// </summary>
        internal const string TraceFilePathElementXPath =
            "configuration/epic.web.diagnostics/alertHandlers/add[@type=\"DorroRio.Diagnostics.AlertHandlers.Web.SaveTracingAlertHandler, DorroRio.Diagnostics.Web\"]/properties/add[@name=\"path\"]";

        /// <summary>
        /// initializes tracing configuration
        /// </summary>
        /// <param name="traceXDirectory">Log file destination</param>
        /// <param name="appPoolUserName">The user name of the application pool identity.</param>
        public WebConfigurationEpicWebDiagnostics(string traceXDirectory, string appPoolUserName)
            : this(traceXDirectory, appPoolUserName, new FilePermissionOperations())
        {
        }

        /// <summary>
        /// traceXDirectory must be non-empty, and an empty string also throws
        /// ArgumentNullException. filePermissionOperations must be non-null, while appPoolUserName
        /// may be null or empty.
        /// </summary>
        internal WebConfigurationEpicWebDiagnostics(
            string traceXDirectory,
            string appPoolUserName,
            FilePermissionOperations filePermissionOperations)
        {
            if (string.IsNullOrEmpty(traceXDirectory))
            {
                throw new ArgumentNullException(nameof(traceXDirectory));
            }

            TraceXDirectory = traceXDirectory;
            _appPoolUserName = appPoolUserName;
            _filePermissionOperations = filePermissionOperations ?? throw new ArgumentNullException(nameof(filePermissionOperations));
        }

        /// <summary>
        /// The value that CheckWebConfigValue compares against and SetConfiguration writes.
        /// </summary>
        internal string TraceXDirectory { get; }

        /// <summary>
        /// Specifies whether errors setting TraceLog directory permissions should be warnings (true) or errors (false).
        /// </summary>
        public bool WarnIfErrorSettingTraceLogDirectoryPermissions { get; set; }

        /// <summary>
        /// Determines whether tracing config has been setup
        /// </summary>
        /// <returns><c>true</c> if the web config and directory have the expected configuration; otherwise, <c>false</c>.</returns>
        public bool CheckConfiguration(IWebConfigurationDocument webConfig)
        {
            // The && short-circuits, so the file system is only examined when the web.config value
            // already matches. Only the path value is read; the enabled attribute is not.
            return CheckWebConfigValue(webConfig) && CheckDirectoryPermissions();
        }

        private bool CheckWebConfigValue(IWebConfigurationDocument webConfig)
        {
            var value = webConfig.GetElementAttribute(TraceFilePathElementXPath, "value");

            // A null result counts as the setting being absent, while an empty string falls
            // through to the mismatch branch below.
            if (value == null)
            {
                OnVerbose($"Unable to find setting 'TraceXDirectory' in path '{EpicWebDiagnosticsSectionXPath}'");
                return false;
            }

            // string.Equals here is ordinal and case-sensitive, so "C:\Trace" and "c:\trace" count
            // as different.
            if (!value.Equals(TraceXDirectory))
            {
                if (string.IsNullOrEmpty(value))
                {
                    // Only the log text changes, so an empty setting is shown as 'empty' instead
                    // of ''.
                    value = "empty";
                }

                OnVerbose(
                    $"The value of setting 'TraceXDirectory' is '{value}', which is different from the expected value '{TraceXDirectory}'");
                return false;
            }

            return true;
        }

        private bool CheckDirectoryPermissions()
        {
            // ErrorAsWarning copies the property at call time, and disposing the subscription at
            // the end of the block stops forwarding messages.
            using (SubscribeTo(_filePermissionOperations.ConfigureObservable(
                new ConfiguredObservableOptions()
                {
                    ErrorAsWarning = this.WarnIfErrorSettingTraceLogDirectoryPermissions
                })))
            {
                var paths = GetPathsForPermissions();
                var appPoolIdentity = GetAppPoolIdentity();
                var desiredPermissions = GetDesiredPermissions();

                // The configuration check returns whatever the permission check returns.
                return _filePermissionOperations.CheckPermissions(
                    paths,
                    appPoolIdentity,
                    desiredPermissions);
            }
        }

        /// <summary>
        /// Sets the trace log settings.
        /// </summary>
        /// <param name="webConfig">Configuration to modify.</param>
        /// <param name="applicationName">Application Name</param>
        /// <param name="whatIf">If <c>true</c>, just report what would happen.</param>
        public void SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
        {
            // The message is logged in whatIf mode too, which then returns before anything is
            // changed.
            OnVerbose($"Setting 'TraceXDirectory' in '{EpicWebDiagnosticsSectionXPath}' to '{TraceXDirectory}'");
            if (whatIf)
            {
                return;
            }

            try
            {
                // Permissions are applied before any web.config edit, so an exception here skips
                // enabling and goes straight to the disable fallback.
                SetDirectoryPermissions();

                // Creates the section when missing so the enabled attribute has an element to go
                // on.
                webConfig.EnsureConfigSection(EpicWebDiagnosticsSectionXPath);
                webConfig.SetElementAttribute(EpicWebDiagnosticsSectionXPath, "enabled", "true");

                webConfig.SetElementAttribute(TraceFilePathElementXPath, "value", TraceXDirectory);

                // Commit runs once, after all three edits.
                webConfig.Commit();
            }
            catch (Exception e)
            {
                // The failure is reported as a warning, not an error, so the caller continues.
                OnWarning(Knowledgebase.GetTraceLogSettingsError(e, this, TraceXDirectory));
                OnDebug(e);

                try
                {
                    OnVerbose("Disabling tracing since the tracing setup failed.");
                    // Leaves the section switched off rather than enabled with a partial setup;
                    // this edit is committed on its own.
                    webConfig.SetElementAttribute(EpicWebDiagnosticsSectionXPath, "enabled", "false");
                    webConfig.Commit();
                }
                catch (Exception inner)
                {
                    // Lots of failure points in tracing setup - but if setup fails, tracing (and logging) should not be expected to work properly.
                    // We really don't care about this exception -- but do want to show the user the original exception.
                    OnWarning("Tracing could neither be set up as desired nor disabled entirely. Check the Event Viewer for failures related to tracing.");
                    // A second failure is only warned about; the original exception has already
                    // been reported above.
                    OnDebug(inner);
                }
            }
        }

        /// <summary>
        /// Internal and virtual, so a derived type can replace this step while the rest of
        /// SetConfiguration stays the same.
        /// </summary>
        internal virtual void SetDirectoryPermissions()
        {
            using (SubscribeTo(_filePermissionOperations.ConfigureObservable(
                new ConfiguredObservableOptions()
                {
                    ErrorAsWarning = this.WarnIfErrorSettingTraceLogDirectoryPermissions
                })))
            {
                var paths = GetPathsForPermissions();
                var appPoolIdentity = GetAppPoolIdentity();
                var desiredPermissions = GetDesiredPermissions();

                _filePermissionOperations.UpdatePermissions(
                    paths,
                    appPoolIdentity,
                    desiredPermissions);
            }
        }

        private IPathsForPermissions GetPathsForPermissions()
        {
            var paths = new PathsForPermissions();
            paths.PhysicalPaths = new[]
            {
                TraceXDirectory
            };
            // Asks the permission operations to create the trace directory when it is not yet
            // present.
            paths.CreateFolderIfDoesNotExist = true;

            return paths;
        }

        private EncapsulatedIdentityReference GetAppPoolIdentity()
        {
            if (string.IsNullOrEmpty(_appPoolUserName))
            {
                // With no user name, the IIS_IUSRS group is named by its well-known SID rather
                // than by account-name lookup.
                return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-32-568", "IIS_IUSRS");
            }

            // Splits the configured user name into an identity reference and a SAM name, which are
            // then resolved to an encapsulated SID.
            var identityReference = AccountNameHelper.ToDomainAndSam(_appPoolUserName, out string sam);

            var appPoolIdentity = DirectoryServiceHelper.DomainAndSamToEncapsulatedSid(
                _appPoolUserName,
                identityReference,
                sam,
                out Exception ex);

            return appPoolIdentity;
        }

        private IDesiredPermissionsSet GetDesiredPermissions()
        {
            // The allow set lets the pool read, write and append data, use attributes, execute,
            // delete children and read the ACL. The deny set blocks Delete, ChangePermissions and
            // TakeOwnership, so files inside can be removed while the directory itself and its ACL
            // cannot be changed.
            var desiredPermissions = new DesiredPermissionsSet()
            {
                AllowDesiredPermissions = new DesiredPermissions()
                {
                    // inherit values from System IIS configuration
                    DesiredRights =
                        FileSystemRights.ReadData |
                        FileSystemRights.WriteData |
                        FileSystemRights.AppendData |
                        FileSystemRights.ReadExtendedAttributes |
                        FileSystemRights.WriteExtendedAttributes |
                        FileSystemRights.ExecuteFile |
                        FileSystemRights.DeleteSubdirectoriesAndFiles |
                        FileSystemRights.ReadAttributes |
                        FileSystemRights.WriteAttributes |
                        FileSystemRights.ReadPermissions
                },

                DenyDesiredPermissions = new DesiredPermissions()
                {
                    DesiredRights =
                       FileSystemRights.Delete |
                       FileSystemRights.ChangePermissions |
                       FileSystemRights.TakeOwnership
               }
           };

            return desiredPermissions;
        }
    }
}
