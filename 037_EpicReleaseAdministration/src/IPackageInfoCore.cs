using System;
using System.Collections.Generic;
using Epic.Release.Versioning;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Defines a Package contained a portion of the <see cref="IPackageInfo" /> original schema
    /// </summary>
    public interface IPackageInfoCore
    {
        #region Properties *****************************************************

        /// <summary>
        /// Gets the schema of the source the data was gathered from
        /// </summary>
        SchemaVersion Schema { get; }

        /// <summary>
        /// Gets the Product Name.
        /// </summary>
        string ProductName { get; }

        /// <summary>
        /// Gets the Product ID.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Gets the locale.
        /// </summary>
        string Locale { get; }

        /// <summary>
        /// Gets the Build time and date 
        /// </summary>
        DateTime BuildInstant { get; }

        /// <summary>
        /// Gets whether or not this package is a Base version.
        /// </summary>
        bool IsBase { get; }

        /// <summary>
        /// Gets whether or not this package is a Custom version.
        /// </summary>
        bool IsCustom { get; }

        /// <summary>
        /// Gets whether or not this package is installing a customer cut
        /// </summary>
        bool IsInstallingCustomerCut { get; }

        /// <summary>
        /// Gets the build version.
        /// </summary>
        string BuildVersion { get; }

        /// <summary>
        /// Gets the compression type that was used to compress this package.
        /// </summary>
        PackageCompressionType CompressionType { get; }

        /// <summary>
        /// Gets the MSI product version of ECSM this package was built with
        /// </summary>
        PackageVersion InstallerVersion { get; }

        /// <summary>
        /// Gets the collection of Web SUs included in the package.
        /// </summary>
        IReadOnlyDictionary<string, string> IncludedWebSUs { get; }

        /// <summary>
        /// Gets the SUs that need to be installed for the client tier to work as expected.
        /// </summary>
        UpdateCollection RequiredClientSUs { get; }

        /// <summary>
        /// Gets the list of custom actions that need to be performed before performing an installation.
        /// </summary>
        IReadOnlyList<string> RequiredServerSUs { get; }

        /// <summary>
        /// Gets the list of release authorization Ids for the release authorizations available in this 
        /// package and the platforms they reference.
        /// </summary>
        IReadOnlyList<IReleaseAuthorizationIdentifiers> ReleaseAuthorizationDisplayAndXpgIds { get; }

        /// <summary>
        /// Gets the list of event sources needed for this package.
        /// </summary>
        IReadOnlyList<string> EventSources { get; }

        #endregion
    }
}
