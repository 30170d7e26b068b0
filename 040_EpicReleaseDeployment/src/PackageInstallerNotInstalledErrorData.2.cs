/*
 * Error data for an install that ended in a status other than Installed. It wraps an
 * ApplicationException naming that status, with a fixed code and name, for the target.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
    internal class PackageInstallerNotInstalledErrorData : KnowledgebaseErrorData
    {
        public PackageInstallerNotInstalledErrorData(InstallationStatus status, IAutomationObservable target)
            : base(new ApplicationException($"Installation of package did not return installed status. Status returned: {status}"),
                   "23811",
                   "PackageInstallerNotInstalledError",
                   ErrorDataType.Error,
                   target)
        {

        }
    }
}
