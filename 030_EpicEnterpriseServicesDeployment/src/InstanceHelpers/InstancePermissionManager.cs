/*
 * Grants file-system and registry rights to an instance's two run-time identities: the web
 * app-pool identity always, and the service identity only once the service exists. Each pass
 * resolves an identity through the identity finder, adds full-control rules to the shared base
 * registry key and the instance-specific key, then grants rights on fixed paths under the root
 * directory, the trace files directory named in the diagnostics config, and the machine TEMP
 * directory. Directory grants go through FilePermissionOperations, whose messages are relayed
 * through this observable and may be downgraded by the trace-message setting. Registry and
 * single-file grants are made directly, and their exceptions are caught and turned into warnings
 * so the later grants still run. A static map shared by every manager in the process records which
 * instance reached each trace directory first.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Epic.EnterpriseServices.Deployment.ConfigurationDocuments;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Security;
using Epic.Release.Service;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// The OnWarning, OnDebug, OnVerbose and SubscribeTo calls below come from the base class,
    /// which carries every message this class produces.
    /// </summary>
    internal class InstancePermissionManager : AutomationObservableBase
    {
        private readonly string _instanceName;
        private readonly string _rootDirectory;
        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly TraceFileDirectoryPermissionMessages _traceFileDirectoryPermissionMessages;
        private readonly FilePermissionOperations _permissionOperations;
        private readonly IExtendedServiceController _serviceController;
        private readonly InstanceIdentityFinder _instanceIdentityFinder;
        /// <summary>
        /// When true, the trace-directory step returns at once, because the diagnostics config is
        /// not expected to be usable before activation.
        /// </summary>
        private readonly bool _isDeployNotActivate;
        /// <summary>
        /// Maps a trace directory path, compared case-insensitively, to the name of the first
        /// instance that looked it up. Because it is static, all managers in the process share it;
        /// it is guarded by locking on itself, and entries are never removed.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> s_traceFilesDirectoryFirstInstances = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// An empty instance name or root directory is rejected with ArgumentNullException, as null
        /// is. The message setting is an enum and needs no check.
        /// </summary>
        public InstancePermissionManager(string instanceName, string rootDirectory, IExtendedServiceController serviceController, RegistryKeyFactory registryKeyFactory, TraceFileDirectoryPermissionMessages traceFilePermissionMessages, bool isDeployNotActivate)
        {
            if (string.IsNullOrEmpty(instanceName))
            {
                throw new ArgumentNullException(nameof(instanceName));
            }
            if (string.IsNullOrEmpty(rootDirectory))
            {
                throw new ArgumentNullException(nameof(rootDirectory));
            }

            _instanceName = instanceName;
            _rootDirectory = rootDirectory;
            _serviceController = serviceController ?? throw new ArgumentNullException(nameof(serviceController));
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
            _traceFileDirectoryPermissionMessages = traceFilePermissionMessages;
            _permissionOperations = new FilePermissionOperations();
            _instanceIdentityFinder = new InstanceIdentityFinder(instanceName);
            _isDeployNotActivate = isDeployNotActivate;
        }

        public virtual void SetPermissions()
        {
            // The web pass runs first and unconditionally; the service pass may do nothing if the
            // service is not installed.
            SetWebUserPermissions();
            SetServiceUserPermissions();
        }

        private void SetWebUserPermissions()
        {
            // The out flag records whether the app-pool identity is a local account; only the
            // trace-directory step uses it.
            var webAccount = _instanceIdentityFinder.GetAppPoolSid(out var isAppPoolIdentityLocalAccount);
            // Registry Permissions

            // Set permissions on the instance specific & base registry keys
            SetInstanceSpecificRegistryPermissions(webAccount);
            SetBaseRegistryPermissions(webAccount);

            // File Permissions
            SetAuditFilesDirectoryPermissions(webAccount, FileSystemRights.FullControl);
            // Unlike the service identity, the web identity gets no grant on the root directory or
            // on Web.config.
            SetWebDirectoryPermissions(webAccount, FileSystemRights.ReadAndExecute);
            SetConfigDirectoryPermissions(webAccount, FileSystemRights.Modify);
            SetTraceFilesDirectoryPermissions(webAccount, isAppPoolIdentityLocalAccount, FileSystemRights.Modify);
            SetManifestFilePermissions(webAccount, FileSystemRights.Read);
            SetTempDirectoryPermissions(webAccount, FileSystemRights.Modify);
        }

        private void SetServiceUserPermissions()
        {
            // Only proceed if the service even exists yet.
            if (_serviceController.Exists)
            {
                // Look for the user to use.
                var serviceAccount = _instanceIdentityFinder.GetServiceSid(out var isServiceIdentityLocalAccount);

                // Registry Permissions
                SetInstanceSpecificRegistryPermissions(serviceAccount);
                SetBaseRegistryPermissions(serviceAccount);

                // File Permissions
                SetRootDirectoryPermissions(serviceAccount, FileSystemRights.ReadAndExecute);
                SetAuditFilesDirectoryPermissions(serviceAccount, FileSystemRights.FullControl);
                SetConfigDirectoryPermissions(serviceAccount, FileSystemRights.Modify);
                // Only the service identity receives full control of Web.config.
                SetWebConfigFilePermissions(serviceAccount, FileSystemRights.FullControl);
                SetTraceFilesDirectoryPermissions(serviceAccount, isServiceIdentityLocalAccount, FileSystemRights.Modify);
                SetManifestFilePermissions(serviceAccount, FileSystemRights.Read);
                SetTempDirectoryPermissions(serviceAccount, FileSystemRights.Modify);
            }
        }

        private void SetInstanceSpecificRegistryPermissions(EncapsulatedIdentityReference account)
        {
            // Skip setting instance specific registry key permissions for the base Interconnect deployment, since there isn't an instance specific
            // registry key, and all currently shipped and supported extension deployments are dependent on the base.
            if (string.Equals(_instanceName, "Interconnect", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // The instance key sits directly under the base key, and the base key is granted
            // separately, so both end up with a rule for the account.
            var instanceSpecificKey = "Software\\Epic Systems Corporation\\Interconnect\\" + InterconnectDeploymentHelper.GetInstanceShortName(_instanceName);
            SetFullRegistryPermissions(account, instanceSpecificKey);
        }

        private void SetBaseRegistryPermissions(EncapsulatedIdentityReference account)
        {
            SetFullRegistryPermissions(account, "Software\\Epic Systems Corporation\\Interconnect");
        }

        //Private void sub to assist with the base key and instance specific registry key permissions
        private void SetFullRegistryPermissions(EncapsulatedIdentityReference account, string registryPath)
        {
            try
            {
                // Opening through the 32-bit view means that on 64-bit Windows the path resolves
                // to the redirected 32-bit branch of HKLM.
                using (var registryKey = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                using (var setPermissionsKey = registryKey.OpenSubKeyWritable(registryPath))
                {
                    // A missing key produces a warning and is never created here.
                    if (setPermissionsKey == null)
                    {
                        OnWarning($"Unable to set permissions for account {account} on registry key \"{registryPath}\": key does not exist");
                        return;
                    }

                    var accessControl = setPermissionsKey.GetAccessControl();

                    // The rule is built from the SID when the identity can be translated, and from
                    // the account-name string otherwise. InheritanceFlags.None keeps the rule on
                    // this key only, not on its subkeys.
                    if (account.Translatable != IdentityReferenceTranslatableStatus.Untranslatable)
                    {
                        accessControl.AddAccessRule(new RegistryAccessRule(account.Sid, RegistryRights.FullControl, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                    }
                    else
                    {
                        accessControl.AddAccessRule(new RegistryAccessRule(account.NTAccount.Value, RegistryRights.FullControl, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                    }

                    // The added rule has no effect until the modified ACL is written back to the
                    // key.
                    setPermissionsKey.SetAccessControl(accessControl);
                }

                // This debug message is written only after the ACL write has succeeded.
                OnDebug($"Setting permissions for account {account} on registry key \"{registryPath}\".");
            }
            catch (Exception ex)
            {
                // Any failure, including a deleted or unmappable account, becomes a warning; the
                // full exception is kept for debug output only.
                OnWarning($"Unable to set permissions for account {account} on registry key \"{registryPath}\": {FormatExceptionAsUserFriendly(account, ex)}");
                OnDebug(ex);
            }
        }

        private void SetRootDirectoryPermissions(EncapsulatedIdentityReference account, FileSystemRights rights)
        {
            SetDirectoryPermissions(account, _rootDirectory, GetDesiredPermissions(rights));
        }

        private void SetAuditFilesDirectoryPermissions(EncapsulatedIdentityReference account, FileSystemRights rights)
        {
            SetDirectoryPermissions(account, CombineWithRoot("AuditFiles"), GetDesiredPermissions(rights));
        }

        private void SetWebDirectoryPermissions(EncapsulatedIdentityReference account, FileSystemRights rights)
        {
            SetDirectoryPermissions(account, CombineWithRoot("Web"), GetDesiredPermissions(rights));
        }

        private void SetConfigDirectoryPermissions(EncapsulatedIdentityReference account, FileSystemRights rights)
        {
            SetDirectoryPermissions(account, CombineWithRoot("Web\\App_Data\\Config"), GetDesiredPermissions(rights));
        }

        private void SetTraceFilesDirectoryPermissions(EncapsulatedIdentityReference account, bool isLocalAccount, FileSystemRights rights)
        {
            if (_isDeployNotActivate)
            {
                // Don't have enough information to attempt to grab the trace files directory if we haven't yet activated, so
                // just do a quick out.
                return;
            }

            // Returns null when Diagnostics.config is missing. An empty or null directory read
            // from the config is treated the same way.
            var traceFilesDirectory = GetTraceFileDirectory();
            if (string.IsNullOrEmpty(traceFilesDirectory))
            {
                OnWarning("Unable to find trace files directory to set permissions.");
                return;
            }

            // A local account has no identity on another machine, so a local account paired with a
            // non-local path is skipped with a warning.
            var isNetworkTraceFile = !FileSystemOperations.IsPathLocal(traceFilesDirectory);
            if (isLocalAccount && isNetworkTraceFile)
            {
                OnWarning($"Not attempting to set permissions on network trace files directory \"{traceFilesDirectory}\" as the account {account} is a local account");
                return;
            }

            // The severity is resolved before the existence check, so the message about a missing
            // directory also follows the first-instance rule.
            var traceFileDirectoryPermissionMessages = GetTraceFileDirectoryPermissionMessages(traceFilesDirectory);
            var exists = Directory.Exists(traceFilesDirectory);
            if (!exists)
            {
                var message = $"Not attempting to set permissions on network trace files directory \"{traceFilesDirectory}\" as this process cannot find the directory";

                // Only ErrorsAsVerbose downgrades this message; AllowErrors and ErrorsAsWarnings
                // both report it as a warning.
                switch (traceFileDirectoryPermissionMessages)
                {
                    case TraceFileDirectoryPermissionMessages.ErrorsAsVerbose:
                        OnVerbose(message);
                        break;

                    default:
                        OnWarning(message);
                        break;
                }

                return;
            }

            // When setting permissions for traces, we special case the inheritance flags to set none instead of the standard manager inheritance flags.  This is because we
            // don't want the values we set here to then be applied to sub-directories.
            var desiredPermissions = new DesiredPermissions
            {
                DesiredRights = rights,
                DesiredInheritanceFlags = InheritanceFlags.None,
            };
            SetDirectoryPermissions(account, traceFilesDirectory, desiredPermissions, traceFileDirectoryPermissionMessages);
        }

        /// <summary>
        /// Any setting other than UseFirstInstanceOnly is returned unchanged. Under
        /// UseFirstInstanceOnly, suppose instances A and B share trace directory D. A asks first,
        /// so D maps to A and A gets AllowErrors. B then gets ErrorsAsVerbose, and A still gets
        /// AllowErrors on any later call. Paths and instance names both compare case-insensitively.
        /// </summary>
        private TraceFileDirectoryPermissionMessages GetTraceFileDirectoryPermissionMessages(string traceFilesDirectory)
        {
            if (_traceFileDirectoryPermissionMessages != TraceFileDirectoryPermissionMessages.UseFirstInstanceOnly)
            {
                return _traceFileDirectoryPermissionMessages;
            }

            // The directory is shared by the machine's instances: the first instance to reach it reports at full
            // severity, every later one verbosely.
            lock (s_traceFilesDirectoryFirstInstances)
            {
                // Holding the lock makes the lookup and the insert one step, so two threads cannot
                // both record themselves as first.
                if (!s_traceFilesDirectoryFirstInstances.TryGetValue(traceFilesDirectory, out var firstInstance))
                {
                    s_traceFilesDirectoryFirstInstances[traceFilesDirectory] = firstInstance = _instanceName;
                }

                return string.Equals(firstInstance, _instanceName, StringComparison.OrdinalIgnoreCase)
                    ? TraceFileDirectoryPermissionMessages.AllowErrors
                    : TraceFileDirectoryPermissionMessages.ErrorsAsVerbose;
            }
        }

        private string GetTraceFileDirectory()
        {
            // The trace location is read from Diagnostics.config in the instance's config
            // directory.
            var traceConfigPath = CombineWithRoot("Web\\App_Data\\Config\\Diagnostics.config");
            if (File.Exists(traceConfigPath))
            {
                var diagConfig = GetDiagnosticsConfig(traceConfigPath);
                return diagConfig.ReadTraceFilesDirectory();
            }

            return null;
        }

        /// <summary>
        /// Internal virtual so a subclass can supply a different configuration document for a given
        /// path.
        /// </summary>
        internal virtual IDiagnosticsConfigurationDocument GetDiagnosticsConfig(string path)
        {
            return new DiagnosticsConfigurationDocument(path);
        }

        private void SetTempDirectoryPermissions(EncapsulatedIdentityReference account, FileSystemRights rights)
        {
            // Reads the machine-level TEMP variable, not the current process's TEMP.
            var tempDirectory = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.Machine);
            SetDirectoryPermissions(account, tempDirectory, GetDesiredPermissions(rights));
        }

        /// <summary>
        /// Only the rights are set, so inheritance stays at the DesiredPermissions default, unlike
        /// the trace directory, which forces InheritanceFlags.None.
        /// </summary>
        private static IDesiredPermissions GetDesiredPermissions(FileSystemRights rights)
        {
            return new DesiredPermissions
            {
                DesiredRights = rights,
            };
        }

        private void SetDirectoryPermissions(EncapsulatedIdentityReference account, string directoryPath, IDesiredPermissions permissions)
        {
            // Every directory except the trace directory reports errors at full severity.
            SetDirectoryPermissions(account, directoryPath, permissions, TraceFileDirectoryPermissionMessages.AllowErrors);
        }

        private void SetDirectoryPermissions(EncapsulatedIdentityReference account, string directoryPath, IDesiredPermissions permissions, TraceFileDirectoryPermissionMessages traceFileDirectoryPermissionMessages)
        {
            // The subscription relays the operation's messages through this object only while
            // AddPermissions runs, and is disposed afterwards. The options decide whether those
            // errors arrive as errors, warnings or verbose messages.
            using (SubscribeTo(_permissionOperations.ConfigureObservable(GetConfiguredObservableOptions(traceFileDirectoryPermissionMessages))))
            {
                _permissionOperations.AddPermissions(new[] { directoryPath }, new string[0], false, account, permissions);
            }
        }

        private ConfiguredObservableOptions GetConfiguredObservableOptions(TraceFileDirectoryPermissionMessages traceFileDirectoryPermissionMessages)
        {
            // UseFirstInstanceOnly never reaches here, because it is resolved to AllowErrors or
            // ErrorsAsVerbose first; any unlisted value gets default options.
            switch (traceFileDirectoryPermissionMessages)
            {
                case TraceFileDirectoryPermissionMessages.ErrorsAsWarnings:
                    return new ConfiguredObservableOptions
                    {
                        ErrorAsWarning = true,
                    };
                case TraceFileDirectoryPermissionMessages.ErrorsAsVerbose:
                    return new ConfiguredObservableOptions
                    {
                        ErrorAndWarningAsVerbose = true,
                    };
                case TraceFileDirectoryPermissionMessages.AllowErrors:
                default:
                    return new ConfiguredObservableOptions();
            }
        }

        private void SetManifestFilePermissions(EncapsulatedIdentityReference account, FileSystemRights rights)
        {
            // The manifest file sits directly in the root directory.
            SetFilePermissions(account, CombineWithRoot("Interconnect-Pack.txt"), rights);
        }

        private void SetWebConfigFilePermissions(EncapsulatedIdentityReference account, FileSystemRights rights)
        {
            SetFilePermissions(account, CombineWithRoot("Web\\Web.config"), rights);
        }

        private string CombineWithRoot(string pathToCombine)
        {
            return FileSystemOperations.CombinePath(_rootDirectory, pathToCombine);
        }

        private void SetFilePermissions(EncapsulatedIdentityReference account, string filePath, FileSystemRights rights)
        {
            try
            {
                var fileInfo = new FileInfo(filePath);

                // A missing file produces a warning rather than an exception, and no file is
                // created.
                if (!fileInfo.Exists)
                {
                    OnWarning($"Unable to set permissions for account {account} on file \"{filePath}\": file does not exist");

                    return;
                }

                var accessControl = fileInfo.GetAccessControl();
                // The identity choice matches the registry case: the SID when the identity is
                // translatable, otherwise the account-name string.
                if (account.Translatable != IdentityReferenceTranslatableStatus.Untranslatable)
                {
                    accessControl.AddAccessRule(new FileSystemAccessRule(account.Sid, rights, AccessControlType.Allow));
                }
                else
                {
                    accessControl.AddAccessRule(new FileSystemAccessRule(account.NTAccount.Value, rights, AccessControlType.Allow));
                }

                // As with the registry key, the rule takes effect only once the modified ACL is
                // written back.
                fileInfo.SetAccessControl(accessControl);

                OnDebug($"Setting permissions for account {account} on file \"{filePath}\".");
            }
            catch (Exception ex)
            {
                OnWarning($"Unable to set permissions for account {account} on file \"{filePath}\": {FormatExceptionAsUserFriendly(account, ex)}");
                OnDebug(ex);
            }
        }

        /// <summary>
        /// For example, an IdentityNotMappedException with message M becomes "&lt;account&gt; could
        /// not be mapped to an SID ... and may be deleted: M."; any other exception contributes its
        /// Message alone.
        /// </summary>
        private string FormatExceptionAsUserFriendly(EncapsulatedIdentityReference identityRef, Exception ex)
        {
            switch (ex)
            {
                // IdentityNotMappedException is normal for a system with deleted SIDs
                case IdentityNotMappedException _:
                    return $"{identityRef} could not be mapped to an SID at the time of granting permissions, and may be deleted: {ex.Message}.";

                default:
                    return ex.Message;
            }
        }
    }
}
