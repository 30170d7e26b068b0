/*
 * Builds one composite check for a single major version of the installation: an install check
 * compares the installed version with a full minimum version, and a service check verifies that
 * major version's service, its account requirements and its binary path. Subclasses supply only
 * the minimum version, and its Major part selects both the installation and the service name. The
 * installation is looked up here to derive the expected binary path, and looked up again by the
 * install check when it runs.
 */
using System;
using DorroRio.Printing.Deployment.Configuration.PdfReactor;
using Epic.Release.Data;
using Epic.Release.Distributed.Feature;
using Epic.Release.IO;

namespace DorroRio.Printing.Distributed
{
    /// <summary>
    /// Class PdfReactorFeatureCheckBuilderBase is the base class for all PDF Reactor feature check builders.
    /// </summary>
    /// <seealso cref="Epic.Release.Distributed.Feature.FeatureCheckBuilderBase{T}" />
    public abstract class PdfReactorFeatureCheckBuilderBase : FeatureCheckBuilderBase<IServiceUserRequirements>
    {
        /// <summary>
        /// This is the full minimum for the install check; only its Major part is used for the
        /// service name and the installation lookup.
        /// </summary>
        private readonly Version _minimumVersionSupportedOfMajorVersion;
        private readonly IPdfReactorInstallationFinder _pdfReactorInstallationFinder;

        /// <summary>
        /// Initializes a new instance of the <see cref="PdfReactorFeatureCheckBuilderBase" /> class.
        /// </summary>
        /// <param name="minimumVersionSupportedOfMajorVersion">The minimum version supported of the major version.</param>
        /// <exception cref="System.ArgumentNullException">minimumVersionSupported</exception>
        protected PdfReactorFeatureCheckBuilderBase(Version minimumVersionSupportedOfMajorVersion) :
            this(minimumVersionSupportedOfMajorVersion, new PdfReactorInstallationFinder())
        {
        }

        /// <summary>
        /// Both arguments are required. The protected constructor always passes a new
        /// PdfReactorInstallationFinder.
        /// </summary>
        private PdfReactorFeatureCheckBuilderBase(Version minimumVersionSupportedOfMajorVersion,
            IPdfReactorInstallationFinder pdfReactorInstallationFinder)
        {
            _minimumVersionSupportedOfMajorVersion = minimumVersionSupportedOfMajorVersion ??
                                                     throw new ArgumentNullException(
                                                         nameof(minimumVersionSupportedOfMajorVersion));
            _pdfReactorInstallationFinder = pdfReactorInstallationFinder ??
                                            throw new ArgumentNullException(nameof(pdfReactorInstallationFinder));
        }

        /// <inheritdoc />
        public override IFeatureCheck Build(IServiceUserRequirements configuration)
        {
            // Both checks are built eagerly, so the service binary path is resolved when Build is
            // called, not when the composite check runs.
            IFeatureCheck install = BuildInstallCheck();
            IFeatureCheck service = BuildServiceCheck(configuration);

            return new CompositeFeatureCheck(new[]
            {
                install,
                service
            });
        }

        private IFeatureCheck BuildInstallCheck()
        {
            // The install check creates its own finder, separate from
            // _pdfReactorInstallationFinder.
            return new PdfReactorInstallFeatureCheck(_minimumVersionSupportedOfMajorVersion);
        }

        private IFeatureCheck BuildServiceCheck(IServiceUserRequirements configuration)
        {
            // For example, the 10.1.10722.11 minimum gives Major 10, and that picks the service
            // name.
            string serviceName =
                PdfReactorHelper.GetServiceNameForMajorVersion(_minimumVersionSupportedOfMajorVersion.Major);
            string expectedServiceBin = GetExpectedServiceBinPath();
            // The caller's user requirements are wrapped in ServiceUserRequirements and checked
            // together with the service name and binary path.
            return new ServicePropertiesFeatureCheckBuilder().Build(new ServiceRequirements
            {
                ServiceName = serviceName,
                UserRequirements = new ServiceUserRequirements(configuration),
                BinaryPathRequirement = expectedServiceBin
            });
        }

        private string GetExpectedServiceBinPath()
        {
            // If an installation of that major version is found, the path is
            // InstallLocation\bin\pdfreactorwebservice.exe. Otherwise an empty string is passed as
            // the binary path requirement.
            return _pdfReactorInstallationFinder.TryGetPdfReactorInstallationInfoForMajorVersion(
                _minimumVersionSupportedOfMajorVersion.Major, out IPdfReactorInstallationInfo installationInfo)
                ? FileSystemOperations.CombinePath(installationInfo.InstallLocation, "bin",
                    "pdfreactorwebservice.exe")
                : string.Empty;
        }
    }
}
