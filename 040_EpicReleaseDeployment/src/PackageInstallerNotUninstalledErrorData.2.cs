/*
 * Error data for an uninstall whose final status was neither absent nor incompatible. It wraps an
 * ApplicationException naming that status, with a fixed code and name, for the target.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
    internal class PackageInstallerNotUninstalledErrorData : KnowledgebaseErrorData
    {
        public PackageInstallerNotUninstalledErrorData(InstallationStatus status, IAutomationObservable target)
            : base(new ApplicationException($"Uninstallation of package did not return absent or incompatible status. Status returned: {status}"),
                   "23812",
                   "PackageInstallerNotUninstalledError",
                   ErrorDataType.Error,
                   target)
        {

        }
    }
}
