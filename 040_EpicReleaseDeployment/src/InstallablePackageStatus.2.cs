using System.ComponentModel.Composition.Hosting;
using System.Diagnostics.CodeAnalysis;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// Packages up an instance of <see cref="IInstallable"/> with its <see cref="InstallationStatus"/>.  This is
    /// used as output from the <see cref="Get-PackageStatus"/> cmdlet.
    /// </summary>
    public class InstallablePackageStatus
    {
        /// <summary>
        /// Internal constructor, so only this assembly creates instances. Both values are stored as
        /// given, without checks.
        /// </summary>
        internal InstallablePackageStatus(IInstallable package, InstallationStatus status)
        {
            this.Package = package;
            this.Status = status;
        }

        public IInstallable Package { get; private set; }
        public InstallationStatus Status { get; private set; }
    }
}
