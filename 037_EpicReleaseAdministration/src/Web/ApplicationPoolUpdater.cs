/*
 * Sets the IIS identity of every application pool that serves an application found under an
 * install path, and grants that identity read-and-execute rights on the path. Update walks the
 * applications returned for the path and changes a pool's process model identity only when it
 * differs. It updates file permissions on every visit, whether or not the identity changed. All
 * identity changes share one ServerManager and are committed together at the end, only if at least
 * one changed. Missing credentials for a specific user, or an unsupported identity type, log an
 * error and end the update.
 */
using System;
using System.Linq;
using System.Security.AccessControl;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Microsoft.Web.Administration;
using System.Management.Automation;
using Epic.Release.Security;

namespace Epic.Release.Administration.Web
{
    // This is separate from the ApplicationPoolOperations
    internal class ApplicationPoolUpdater : AutomationObservableBase
    {
        /// <summary>
        /// Serves both as the key for finding applications and as the only physical path whose
        /// permissions are updated.
        /// </summary>
        private readonly string _installPath;
        private readonly ProcessModelIdentityType _appPoolIdentityType;
        /// <summary>
        /// Read only for the SpecificUser identity type, and may be null for the built-in types.
        /// </summary>
        private readonly PSCredential _credentials;
        private readonly FilePermissionOperations _filePermissionOperations;

        public ApplicationPoolUpdater(string installPath, ProcessModelIdentityType appPoolIdentityType, PSCredential credentials) : this (installPath, appPoolIdentityType, credentials, new FilePermissionOperations()) { }
        internal ApplicationPoolUpdater(string installPath, ProcessModelIdentityType appPoolIdentityType, PSCredential credentials, FilePermissionOperations filePermissionOperations)
        {
            if (String.IsNullOrWhiteSpace(installPath))
            {
                throw new ArgumentException($"'{nameof(installPath)}' cannot be null or whitespace.", nameof(installPath));
            }
            _installPath = installPath;
            _appPoolIdentityType = appPoolIdentityType;
            _credentials = credentials;
            _filePermissionOperations = filePermissionOperations ?? throw new ArgumentNullException(nameof(filePermissionOperations));
        }

        public void Update()
        {
            using (ServerManager serverManager = new ServerManager())
            {
                bool changesNecessary = false;
                bool matchingApplicationFound = false;
                foreach (Application application in IisFunctions.GetIisApplications(_installPath))
                {
                    matchingApplicationFound = true;
                    // Pools are taken from this method's ServerManager, so the single
                    // CommitChanges below saves their identity changes.
                    ApplicationPool webAppPool = serverManager.ApplicationPools[application.ApplicationPoolName];
                    switch (_appPoolIdentityType)
                    {
                        case ProcessModelIdentityType.ApplicationPoolIdentity:
                        case ProcessModelIdentityType.LocalService:
                        case ProcessModelIdentityType.LocalSystem:
                        case ProcessModelIdentityType.NetworkService:
                            // |= keeps changesNecessary true once any pool has changed; for
                            // example, results false, true, false give true.
                            changesNecessary |= UpdateAppPoolIdentityTypeForBuiltInAccountTypes(webAppPool);
                            break;
                        case ProcessModelIdentityType.SpecificUser:
                            if (_credentials == null)
                            {
                                OnError(Knowledgebase.GetInvalidUserPassword(string.Empty));
                                // Returning leaves before the commit below, so identity changes
                                // already made to earlier pools in this call are not saved, and
                                // the missing-application check is skipped.
                                return;
                            }

                            // ProcessModel.Password is a string, so the secure password is
                            // converted for both the comparison and the assignment.
                            string plainPassword = CredentialHelper.SecureToPlain(_credentials.Password);

                            // All three values are rewritten if any one of them differs; a changed
                            // password alone still reassigns the same type and user name.
                            if (webAppPool.ProcessModel.IdentityType != _appPoolIdentityType ||
                                webAppPool.ProcessModel.UserName != _credentials.UserName ||
                                webAppPool.ProcessModel.Password != plainPassword)
                            {
                                webAppPool.ProcessModel.IdentityType = _appPoolIdentityType;
                                webAppPool.ProcessModel.UserName = _credentials.UserName;
                                webAppPool.ProcessModel.Password = plainPassword;
                                changesNecessary = true;
                            }
                            OnVerbose($"Verifying the identity of app pool {application.ApplicationPoolName} is set to {_credentials.UserName}");
                            using (SubscribeTo(_filePermissionOperations))
                            {
                                // Permissions are updated on every visit, even when the identity
                                // already matched, so several applications sharing one pool cause
                                // repeated updates.
                                _filePermissionOperations.UpdatePermissions(GetPathsForPermissions(), GetAppPoolSpecificUser(), GetDesiredPermissionsSet());
                            }
                            break;
                        default:
                            OnError(Knowledgebase.GetInvalidIdentityType(_appPoolIdentityType));
                            // This is the same early exit, and nothing is committed.
                            return;
                    }
                }
                // Save changes if appPool or permissions changed.
                if (changesNecessary)
                {
                    serverManager.CommitChanges();
                    OnVerbose("Committed the change of AppPool Identity");
                }
                if (!matchingApplicationFound)
                {
                    // If no application matched, no pool changed, so this error follows without
                    // any commit.
                    OnError(Knowledgebase.GetFailedToFindAppPool(_installPath));
                }
            }
        }

        /// <summary>
        /// Returns true only when the identity type had to change; permissions are granted to the
        /// built-in account either way.
        /// </summary>
        private bool UpdateAppPoolIdentityTypeForBuiltInAccountTypes(ApplicationPool webAppPool)
        {
            bool changesNecessary = false;
            if (webAppPool.ProcessModel.IdentityType != _appPoolIdentityType)
            {
                webAppPool.ProcessModel.IdentityType = _appPoolIdentityType;
                changesNecessary = true;
            }
            OnVerbose($"Verifying the identity of app pool {webAppPool.Name} is set to {_appPoolIdentityType}");
            using (SubscribeTo(_filePermissionOperations))
            {
                _filePermissionOperations.UpdatePermissions(GetPathsForPermissions(), GetEncapsulatedIdentityReferenceForBuiltInIdentityType(), GetDesiredPermissionsSet());
            }
            return changesNecessary;
        }

        private IPathsForPermissions GetPathsForPermissions()
        {
            return new PathsForPermissions { PhysicalPaths = new[] { _installPath } };
        }

        /// <summary>
        /// SpecificUser falls to the default case and throws; Update handles that type separately
        /// and never routes it here.
        /// </summary>
        private EncapsulatedIdentityReference GetEncapsulatedIdentityReferenceForBuiltInIdentityType()
        {
            switch (_appPoolIdentityType)
            {
                case ProcessModelIdentityType.ApplicationPoolIdentity:
                    return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-32-568", "IIS_IUSRS");
                case ProcessModelIdentityType.LocalService:
                    return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-19", "NT AUTHORITY\\LocalService");
                case ProcessModelIdentityType.LocalSystem:
                    return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-18", "LocalSystem");
                case ProcessModelIdentityType.NetworkService:
                    return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-20", "NT AUTHORITY\\NetworkService");
                default:
                    throw new NotSupportedException($"Identity type {_appPoolIdentityType} is not supported as a built in identity type");
            }
        }

        private IDesiredPermissionsSet GetDesiredPermissionsSet()
        {
            // Only an allow entry is set, limited to ReadAndExecute.
            return new DesiredPermissionsSet
            {
                AllowDesiredPermissions = new DesiredPermissions { DesiredRights = FileSystemRights.ReadAndExecute },
            };
        }

        /// <summary>
        /// Throws if credentials are missing, a case Update checks for first. An unresolvable user
        /// is returned with a warning and does not stop the update.
        /// </summary>
        private EncapsulatedIdentityReference GetAppPoolSpecificUser()
        {
            if (_credentials == null)
                throw new ArgumentNullException(nameof(_credentials));

            string specificUserToDomainAndSam = AccountNameHelper.ToDomainAndSam(_credentials.UserName, out string sam);
            var user = DirectoryServiceHelper.DomainAndSamToEncapsulatedSid(_credentials.UserName, specificUserToDomainAndSam, sam, out Exception sidLookupException);
            if (user.Translatable != IdentityReferenceTranslatableStatus.Translatable)
            {
                OnWarning($"The application pool user \"{_credentials.UserName}\" cannot be found. Directory permissions will not be set for it.");
                if (sidLookupException != null)
                {
                    OnVerbose($"Could not resolve \"{_credentials.UserName}\" to a SID with error: " + sidLookupException.Message);
                    OnDebug(sidLookupException);
                }
            }
            return user;
        }
    }
}
