/*
 * Describes an empty package under the legacy schema, with no payload configuration.
 */
namespace Epic.Release.Administration
{
    public class EmptyNoPayloadPackageInfo : PackageInfo
    {
        public override IPackageInfoCore Core
        {
            get { return new PackageInfoCoreEmpty(SchemaVersion.Legacy); }
        }

        public override IPackageInfoPayload PayloadConfiguration
        {
            // Returns null, not an empty payload object.
            get { return null; }
        }
    }
}
