/*
 * Immutable record of one PDFreactor installation: its version parsed into System.Version and the
 * path of its install folder.
 */
using System;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    internal class PdfReactorInstallationInfo : IPdfReactorInstallationInfo
    {
        public PdfReactorInstallationInfo(string displayVersion, string installLocation)
        {
            if (string.IsNullOrWhiteSpace(displayVersion))
            {
                throw new ArgumentNullException(nameof(displayVersion));
            }
            if (string.IsNullOrWhiteSpace(installLocation))
            {
                throw new ArgumentNullException(nameof(installLocation));
            }

            // Version needs at least a major and a minor part, so 10.1.0 parses to Major 10, while
            // a bare 10 throws ArgumentException.
            DisplayVersion = new Version(displayVersion);
            InstallLocation = installLocation;
        }

        public Version DisplayVersion { get; }

        public string InstallLocation { get; }
    }
}
