/*
 * Reports whether an installation of the required major version exists and whether its display
 * version is at least the full minimum. A false result is returned when no installation is found.
 */
using System;
using DorroRio.Printing.Deployment.Configuration.PdfReactor;
using Epic.Release.Distributed.Feature;

namespace DorroRio.Printing.Distributed
{
    internal class PdfReactorInstallFeatureCheck : FeatureCheckBase
    {
        private readonly Version _minimumVersionSupportedOfMajorVersion;
        private readonly IPdfReactorInstallationFinder _pdfReactorInstallationFinder;

        public PdfReactorInstallFeatureCheck(Version minimumVersionSupportedOfMajorVersion) :
            this(minimumVersionSupportedOfMajorVersion, new PdfReactorInstallationFinder())
        {
        }

        /// <summary>
        /// Both arguments are required. The public constructor supplies a new
        /// PdfReactorInstallationFinder.
        /// </summary>
        internal PdfReactorInstallFeatureCheck(Version minimumVersionSupportedOfMajorVersion,
            IPdfReactorInstallationFinder pdfReactorInstallationFinder)
        {
            _minimumVersionSupportedOfMajorVersion = minimumVersionSupportedOfMajorVersion ??
                                                     throw new ArgumentNullException(
                                                         nameof(minimumVersionSupportedOfMajorVersion));
            _pdfReactorInstallationFinder = pdfReactorInstallationFinder ??
                                            throw new ArgumentNullException(nameof(pdfReactorInstallationFinder));
        }

        /// <inheritdoc />
        public override IFeatureResult CheckFeature()
        {
            // The subscription to the finder covers only the lookup and the comparison, and it is
            // disposed on both return paths.
            using (SubscribeTo(_pdfReactorInstallationFinder))
            {
                if (!_pdfReactorInstallationFinder.TryGetPdfReactorInstallationInfoForMajorVersion(
                    _minimumVersionSupportedOfMajorVersion.Major, out IPdfReactorInstallationInfo installationInfo))
                {
                    return new FeatureResult(false);
                }

                // Version comparison goes component by component. With a minimum of 8.1.8613,
                // 8.1.9000 passes and 8.0.9999 fails. A version missing a trailing component
                // compares lower, so 10.1.10722 is below 10.1.10722.11.
                bool pdfReactorInstalled = _minimumVersionSupportedOfMajorVersion <=
                                           installationInfo.DisplayVersion;
                return new FeatureResult(pdfReactorInstalled);
            }
        }

        
    }
}
