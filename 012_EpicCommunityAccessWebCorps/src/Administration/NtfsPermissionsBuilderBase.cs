using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Security;
using IO = System.IO;
using System;

namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// Abstract base class for setting NTFS permissions for a WebCorps instance.
    /// </summary>
    /// <seealso cref="AutomationObservableBase" />
    public abstract class NtfsPermissionsBuilderBase<TInstance> : AutomationObservableBase
        where TInstance : IIisInstance
    {
        /// <summary>
        /// The administrators domain group
        /// </summary>
        protected const string Administrators = "Administrators";

        /// <summary>
        /// The anonymous user
        /// </summary>
        protected static readonly string AnonymousUser = "IUSR";

        /// <summary>
        /// One operations object serves every call on this builder. Each call subscribes to it and
        /// releases the subscription before returning.
        /// </summary>
        private readonly FilePermissionOperations _filePermissionOperations = new FilePermissionOperations();

        /// <summary>
        /// Sets the permissions.
        /// </summary>
        /// <param name="appPoolName">Name of the application pool.</param>
        /// <param name="instance">The instance being installed.</param>
        /// <param name="whatIf">if set to <c>true</c> [what if].</param>
        public abstract void Build(string appPoolName, TInstance instance, bool whatIf);

        /// <summary>
        /// Sets the ntfs permission for file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="user">The user.</param>
        /// <param name="fileSystemRights">The file system rights.</param>
        /// <param name="whatIf">if set to <c>true</c> [what if].</param>
        protected void SetNtfsPermissionForFile(string filePath, string user, System.Security.AccessControl.FileSystemRights fileSystemRights, bool whatIf)
        {
            // In what-if mode nothing changes, but the debug line below is still written, so the
            // log lists what would have been set.
            if (!whatIf)
            {
                // A false return from IisFunctions is reported as a warning only, and the method
                // carries on.
                if (!IisFunctions.SetNtfsPermissionForFile(filePath, user, fileSystemRights, System.Security.AccessControl.AccessControlType.Allow))
                {
                    OnWarning("Setting NTFS permissions for the user " + user + " at " + filePath + " failed.");
                }
            }

            // This line is written whether or not the set succeeded. The warning above is the only
            // sign that it failed.
            OnDebug(String.Format("Updated NTFS Permissions for file {0} to {1} for {2}.", filePath, fileSystemRights, user));
        }

        /// <summary>
        /// Sets the NTFS permission for directory.
        /// </summary>
        /// <param name="path">The directory path.</param>
        /// <param name="user">The user.</param>
        /// <param name="fileSystemRights">The file system rights.</param>
        /// <param name="whatIf">if set to <c>true</c> it will skip permission operations but output what would happen.</param>
        protected void SetNtfsPermissionForDirectory(string path, string user, System.Security.AccessControl.FileSystemRights fileSystemRights, bool whatIf)
        {
            // Wraps plain rights in DesiredPermissions, with all other settings left at their
            // defaults.
            var desiredPermissions = new DesiredPermissions() { DesiredRights = fileSystemRights };
            SetNtfsPermissionForDirectory(path, user, desiredPermissions, whatIf);
        }

        /// <summary>
        /// Sets the NTFS permission for directory.
        /// </summary>
        /// <param name="path">The directory path.</param>
        /// <param name="user">The user.</param>
        /// <param name="desiredPermissions">The desired permissions.</param>
        /// <param name="whatIf">if set to <c>true</c> it will skip permission operations but output what would happen.</param>
        protected void SetNtfsPermissionForDirectory(string path, string user, IDesiredPermissions desiredPermissions, bool whatIf)
        {
            if (!whatIf)
            {
                // The account is resolved before subscribing. Lookup warnings are raised directly
                // on this object.
                EncapsulatedIdentityReference securityIdentifier = GetSecurityIdentifier(user);

                // ErrorAsWarning reports errors from the permission operations as warnings rather
                // than errors.
                using (SubscribeTo(
                    _filePermissionOperations.ConfigureObservable(new ConfiguredObservableOptions() { ErrorAsWarning = true })))
                {
                    // Adds rights to this single path, with no protected paths.
                    _filePermissionOperations.AddPermissions(
                        new[] { path },
                        Array.Empty<string>(),
                        false,
                        securityIdentifier,
                        desiredPermissions);
                }
            }

            OnDebug($"Updated NTFS Permissions for {path} to {desiredPermissions.DesiredRights} for {user}");
        }

        /// <summary>
        /// Sets the NTFS permission for existing directory.
        /// </summary>
        /// <param name="directoryPath">The directory path.</param>
        /// <param name="user">The user.</param>
        /// <param name="fileSystemRights">The file system rights.</param>
        /// <param name="whatIf">if set to <c>true</c> [what if].</param>
        protected void SetNtfsPermissionForDirectoryIfExists(string directoryPath, string user, System.Security.AccessControl.FileSystemRights fileSystemRights, bool whatIf)
        {
            // The existence check runs even in what-if mode, so a missing directory is reported
            // the same way in a dry run.
            if (IO.Directory.Exists(directoryPath))
            {
                SetNtfsPermissionForDirectory(directoryPath, user, fileSystemRights, whatIf);
            }
            else
            {
                OnWarning("Not attempting to set permissions on directory \"" + directoryPath + "\" as it does not currently exist.");
            }
        }

        /// <summary>
        /// Sets the ntfs deny permission for directory.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="user">The user.</param>
        /// <param name="fileSystemRights">The file system rights.</param>
        /// <param name="whatIf">if set to <c>true</c> [what if].</param>
        protected void SetNtfsDenyPermissionForDirectory(string path, string user, System.Security.AccessControl.FileSystemRights fileSystemRights, bool whatIf)
        {
            var desiredPermissions = new DesiredPermissions() { DesiredRights = fileSystemRights };
            SetNtfsDenyPermissionForDirectory(path, user, desiredPermissions, whatIf);
        }

        /// <summary>
        /// Sets the NTFS deny permission for directory.
        /// </summary>
        /// <param name="path">The directory path.</param>
        /// <param name="user">The user.</param>
        /// <param name="desiredPermissions">The desired permissions.</param>
        /// <param name="whatIf">if set to <c>true</c> it will skip permission operations but output what would happen.</param>
        protected void SetNtfsDenyPermissionForDirectory(string path, string user, IDesiredPermissions desiredPermissions, bool whatIf)
        {
            if (!whatIf)
            {
                // CreateFolderIfDoesNotExist is false, so a missing path is not created just to
                // hold a deny entry.
                PathsForPermissions pathsForPermissions = new PathsForPermissions()
                {
                    PhysicalPaths = new[] { path },
                    ProtectedPhysicalPaths = Array.Empty<string>(),
                    CreateFolderIfDoesNotExist = false
                };

                // Only the deny set is filled, so no allow rights are requested by this call.
                var permissions = new DesiredPermissionsSet()
                {
                    DenyDesiredPermissions = desiredPermissions
                };

                using (SubscribeTo(
                    _filePermissionOperations.ConfigureObservable(new ConfiguredObservableOptions() { ErrorAsWarning = true })))
                {
                    // Here the account is resolved inside the subscription, unlike the allow
                    // variant. Its lookup warnings are raised on this object either way.
                    EncapsulatedIdentityReference securityIdentifier = GetSecurityIdentifier(user);
                    _filePermissionOperations.UpdatePermissions(pathsForPermissions, securityIdentifier, permissions);
                }
            }
            OnDebug($"Updated NTFS Deny Permissions for {path} to {desiredPermissions.DesiredRights} for {user}");
        }

        /// <summary>
        /// Gets the application identity application pool user.
        /// </summary>
        /// <param name="appPoolName">Name of the application pool.</param>
        /// <returns>The account name of the application identity used by the application pool.</returns>
        protected string GetApplicationIdentityAppPoolUser(string appPoolName)
        {
            // Forms the virtual account IIS uses for a pool identity. For example, pool "MyPool"
            // gives IIS APPPOOL\MyPool. Nothing checks that the pool exists or runs under that
            // identity.
            return "IIS APPPOOL\\" + appPoolName;
        }

        private EncapsulatedIdentityReference GetSecurityIdentifier(string accountName)
        {
            // The name is split into a domain part and a SAM name, and both are passed along with
            // the full name.
            string accountNameDomain = AccountNameHelper.ToDomainAndSam(accountName, out string accountNameSam);
            EncapsulatedIdentityReference securityIdentifier = DirectoryServiceHelper.DomainAndSamToEncapsulatedSid(
                accountName,
                accountNameDomain,
                accountNameSam,
                out Exception exception);

            // A lookup exception goes only to debug output. The identity that came back is still
            // used.
            if (exception != null)
            {
                OnDebug(exception);
            }

            // An untranslatable account is still returned and applied by its account name. Only a
            // warning is raised, and permission setting goes on.
            if (securityIdentifier.Translatable == IdentityReferenceTranslatableStatus.Untranslatable)
            {
                OnWarning($"The SID for account {securityIdentifier} could not be found.  The NTAccount will be used as a fallback mechanism");
            }

            return securityIdentifier;
        }
    }
}
