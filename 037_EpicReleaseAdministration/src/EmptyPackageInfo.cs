/*
 * Describes an empty package under the payload schema, with an empty core and an empty payload
 * part.
 */
namespace Epic.Release.Administration
{
    public class EmptyPackageInfo : PackageInfo
    {
        public override IPackageInfoCore Core
        {
            get { return new PackageInfoCoreEmpty(SchemaVersion.Payload); }
        }

        public override IPackageInfoPayload PayloadConfiguration
        {
            // Built anew on each read and never null.
            get { return new PackageInfoPayloadEmpty(); }
        }
    }
}
