/*
 * Contracts for finding PdfReactor installations. Each installation exposes a display version and
 * an install location. The observable finder lists all installations or tries to get the one for a
 * given major version.
 */
using System.Collections.Generic;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    public interface IPdfReactorInstallationInfo
    {
        System.Version DisplayVersion { get; }

        string InstallLocation { get; }

    }

    public interface IPdfReactorInstallationFinder : IAutomationObservable
    {
        IReadOnlyCollection<IPdfReactorInstallationInfo> GetInstalledPdfReactors();

        bool TryGetPdfReactorInstallationInfoForMajorVersion(int majorVersion, out IPdfReactorInstallationInfo pdfReactorInstallationInfo);
    }
}
