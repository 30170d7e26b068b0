/*
 * Grants the cache service's application pool user access to configured folders and to its log
 * folder. Execute resolves the user either as the pool identity or as a named user. It then walks
 * each group of paths, creating folders or requiring them to exist, and applies that group's
 * permission set. After all groups succeed, it reads the log path from the package's
 * appsettings.json and grants Modify on the log folder. A missing or uncreatable folder ends
 * Execute with an error. Any exception is reported as a permission assignment error and also
 * passed to OnDebug.
 */
using Microsoft.Web.Administration;
using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Text;
using Epic.Release.Administration.Web;
using Epic.Release.Caching.Distributed.KnowledgeBase;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServicePermissionsAction : ObservableOperationBase
    {
        private readonly KuiperCacheServicePermissionsData _permissionsData;
        private readonly FilePermissionOperations _filePermissionOperations;
        private readonly IFileSystemDirectoryOperations _fileSystemDirectoryOperations;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
        private readonly IApplicationPoolOperations _applicationPoolOperations;
        private readonly IFileSystemJsonOperations _fileSystemJsonOperations;


        /// <summary>
        /// Supplies concrete permission, file system and application pool helpers.
        /// </summary>
        public KuiperCacheServicePermissionsAction(KuiperCacheServicePermissionsData permissionsData)
            : this(
                permissionsData,
                new FilePermissionOperations(),
                new SystemFileSystemOperations().Directory,
                new SystemFileSystemInfoFactory(),
                new ApplicationPoolOperations(),
                new SystemFileSystemOperations().Json)
        {
        }

        /// <summary>
        /// Each dependency is checked for null at construction.
        /// </summary>
        public KuiperCacheServicePermissionsAction(
            KuiperCacheServicePermissionsData permissionsData,
            FilePermissionOperations filePermissionOperations,
            IFileSystemDirectoryOperations fileSystemDirectoryOperations,
            IFileSystemInfoFactory fileSystemInfoFactory,
            IApplicationPoolOperations applicationPoolOperations,
            IFileSystemJsonOperations fileSystemJsonOperations)
        {
            _permissionsData = permissionsData ?? throw new ArgumentNullException(nameof(permissionsData));
            _filePermissionOperations = filePermissionOperations ?? throw new ArgumentNullException(nameof(filePermissionOperations));
            _fileSystemDirectoryOperations = fileSystemDirectoryOperations ?? throw new ArgumentNullException(nameof(fileSystemDirectoryOperations));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
            _applicationPoolOperations = applicationPoolOperations ?? throw new ArgumentNullException(nameof(applicationPoolOperations));
            _fileSystemJsonOperations = fileSystemJsonOperations ?? throw new ArgumentNullException(nameof(fileSystemJsonOperations));
        }

        public override void Execute()
        {
            try
            {
                // The user is assigned in both branches below before any use.
                EncapsulatedIdentityReference user;

                var identityType = ProcessModelIdentityType.ApplicationPoolIdentity;

                using (SubscribeTo(_applicationPoolOperations))
                {
                    // With UseApplicationPoolIdentity false, the identity type switches to
                    // SpecificUser and the configured User name is resolved. Otherwise the pool
                    // identity is resolved with no name.
                    if (_permissionsData.UseApplicationPoolIdentity == false)
                    {
                        identityType = ProcessModelIdentityType.SpecificUser;
                        user = _applicationPoolOperations.GetApplicationPoolUser(identityType, _permissionsData.User);
                    }
                    else
                    {
                        user = _applicationPoolOperations.GetApplicationPoolUser(identityType);
                    }
                }

                // The outer loop is over path groups, and each group carries its own
                // DesiredPermissionsSet. The inner loop is over path entries, each holding one or
                // more physical paths.
                foreach (var pathsData in _permissionsData.PathsForPermissions)
                {
                    foreach (var pathForPermission in pathsData.PathsForPermissions)
                    {
                        // The flag decides whether folders are created or must already exist.
                        if (pathForPermission.CreateFolderIfDoesNotExist)
                        {
                            foreach (var folderPath in pathForPermission.PhysicalPaths)
                            {
                                OnVerbose($"Setting permissions for the application pool user to {folderPath}");
                                using (SubscribeTo(_fileSystemDirectoryOperations))
                                {
                                    // A failed create returns from Execute. Remaining paths,
                                    // groups and the log folder step are all skipped.
                                    if (!_fileSystemDirectoryOperations.TryCreateDirectory(folderPath))
                                    {
                                        OnError(Knowledgebase.GetDirectoryCreateError(folderPath));
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (var folderPath in pathForPermission.PhysicalPaths)
                            {
                                OnVerbose($"Setting permissions for the application pool user to {folderPath}");
                                // Existence is checked for every physical path of the entry before
                                // any permission is changed on it.
                                if (!_fileSystemInfoFactory.GetDirectory(folderPath).Exists)
                                {
                                    OnError(Knowledgebase.GetDirectoryNotExistsError(folderPath, this));
                                    return;
                                }
                            }
                        }

                        using (SubscribeTo(_filePermissionOperations))
                        {
                            // Runs once per path entry, after all of its folders passed the checks
                            // above.
                            _filePermissionOperations.UpdatePermissions(pathForPermission, user, pathsData.DesiredPermissionsSet);
                        }
                    }
                }

                // Reached only when every group completed without an early return or an exception.
                UpdateLogsLocationPermissions(user);
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetPermissionAssignmentError(ex, this));
                OnDebug(ex);
            }
        }

        /// <summary>
        /// Finds the log folder from the current package's appsettings.json and grants the pool
        /// user Modify on it.
        /// </summary>
        private void UpdateLogsLocationPermissions(EncapsulatedIdentityReference appPoolUser)
        {
            var appSettingsPath = KuiperCacheServiceSettingsCopyAction.GetPathToAppSettings(_permissionsData.CurrentPackageInstallDirectory);
            var appSettingsFile = _fileSystemInfoFactory.GetFile(appSettingsPath);
            var minimalAppSettingsConfig = _fileSystemJsonOperations.ReadJson<KuiperCacheServiceMinimalAppSettingsConfig>(appSettingsFile, Encoding.UTF8);
            // Only the first WriteTo entry is used. Any missing level yields null. For example,
            // {"Serilog":{"WriteTo":[{"Args":{"Path":"D:\\Logs\\cache.log"}}]}} gives
            // "D:\Logs\cache.log".
            var logsLocation = minimalAppSettingsConfig?.Serilog?.WriteTo?.FirstOrDefault()?.Args?.Path;

            if (String.IsNullOrWhiteSpace(logsLocation))
            {
                OnWarning("Unable to determine the logs location from appsettings.json. Skipping setting permissions to the logs location.");
                return;
            }

            var desiredPermissions = new DesiredPermissionsSet
            {
                AllowDesiredPermissions = new DesiredPermissions
                {
                    DesiredRights = FileSystemRights.Modify
                }
            };

            // No message is raised here, because GetFormattedLogsLocation has already reported the
            // error.
            if (!GetFormattedLogsLocation(logsLocation, out var formattedLogsLocation))
            {
                return;
            }

            // The create flag is set on the object passed to UpdatePermissions. Execute's own
            // create step does not run for this path.
            IPathsForPermissions logFolder = new PathsForPermissions
            {
                PhysicalPaths = new string[] {formattedLogsLocation},
                CreateFolderIfDoesNotExist = true
            };

            OnVerbose($"Setting permissions for the application pool user to {formattedLogsLocation}");
            using (SubscribeTo(_filePermissionOperations))
            {
                _filePermissionOperations.UpdatePermissions(logFolder, appPoolUser, desiredPermissions);
            }
        }

        /// <summary>
        /// Turns a Serilog file path into the folder to grant on, rejecting relative paths and
        /// folders inside the install directory. Example: "D:\Logs\cache.log" becomes "D:\Logs".
        /// With install directory "D:\Apps\pkg2", this is accepted. "logs\cache.log" is rejected as
        /// unrooted.
        /// </summary>
        private bool GetFormattedLogsLocation(string unformattedLocation, out string formattedPath)
        {
            formattedPath = unformattedLocation;

            if (!Path.IsPathRooted(formattedPath))
            {
                OnError(new KuiperCacheServiceInvalidLogsDirectoryError(this));
                return false;
            }

            // Any final segment containing an extension is treated as a file name and dropped,
            // leaving its parent directory.
            if (Path.HasExtension(formattedPath))
            {
                formattedPath = Path.GetDirectoryName(formattedPath);
            }

            // Only local paths are normalized with GetFullPath. Other paths keep their given form.
            if (FileSystemOperations.IsPathLocal(formattedPath))
            {
                formattedPath = Path.GetFullPath(formattedPath);
            }

            if (IsSubPath(_permissionsData.CurrentPackageInstallDirectory, formattedPath))
            {
                OnError(new KuiperCacheServiceInvalidLogsDirectoryError(this));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both paths get exactly one trailing backslash before the prefix test. So "D:\Apps\pkg"
        /// does not match "D:\Apps\pkg2\logs", while an identical path does count as inside.
        /// </summary>
        private bool IsSubPath(string installDirectory, string logsDirectory)
        {
            installDirectory = FileSystemOperations.TrimEndSeparators(installDirectory) + "\\";
            logsDirectory = FileSystemOperations.TrimEndSeparators(logsDirectory) + "\\";
            return logsDirectory.StartsWith(installDirectory, StringComparison.OrdinalIgnoreCase);
        }
    }
}
