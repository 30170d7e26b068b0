/*
 * Supplies an IPackageInfoCore with fixed placeholder values for a package that has no readable
 * package information, where only the schema version comes from the caller. Strings read as null,
 * flags as false and collections as empty.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Versioning;

namespace Epic.Release.Administration
{
    internal class PackageInfoCoreEmpty : IPackageInfoCore
    {
        private readonly SchemaVersion _schemaVersion;

        public PackageInfoCoreEmpty(SchemaVersion schemaVersion)
        {
            _schemaVersion = schemaVersion;
        }

        /// <summary>
        /// Every member is an explicit interface implementation, so these values are reachable only
        /// through an IPackageInfoCore reference.
        /// </summary>
        SchemaVersion IPackageInfoCore.Schema => _schemaVersion;

        string IPackageInfoCore.ProductName => null;

        string IPackageInfoCore.ProductId => null;

        string IPackageInfoCore.Locale => null;

        DateTime IPackageInfoCore.BuildInstant => default;

        bool IPackageInfoCore.IsBase => false;

        bool IPackageInfoCore.IsCustom => false;

        bool IPackageInfoCore.IsInstallingCustomerCut => false;

        string IPackageInfoCore.BuildVersion => null;

        /// <summary>
        /// WebDeploy is also the value PackageInfoCoreXml reports when the compression attribute is
        /// missing.
        /// </summary>
        PackageCompressionType IPackageInfoCore.CompressionType => PackageCompressionType.WebDeploy;

        /// <summary>
        /// Each read builds a new PackageVersion at 0.0.0.0.
        /// </summary>
        PackageVersion IPackageInfoCore.InstallerVersion => new PackageVersion(new Version("0.0.0.0"));

        /// <summary>
        /// Each read returns a new empty instance, so no collection is shared between callers.
        /// </summary>
        IReadOnlyDictionary<string, string> IPackageInfoCore.IncludedWebSUs => new Dictionary<string, string>();

        UpdateCollection IPackageInfoCore.RequiredClientSUs => new UpdateCollection();

        IReadOnlyList<string> IPackageInfoCore.RequiredServerSUs => new string[0];

        IReadOnlyList<IReleaseAuthorizationIdentifiers> IPackageInfoCore.ReleaseAuthorizationDisplayAndXpgIds => new List<IReleaseAuthorizationIdentifiers>();

        IReadOnlyList<string> IPackageInfoCore.EventSources => new string[0];
    }
}
