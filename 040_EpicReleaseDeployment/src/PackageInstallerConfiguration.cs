/*
 * Holds the builder specification from which an installer is deserialized.
 */
using Epic.Release.Data;

namespace Epic.Release.Deployment
{
    public class PackageInstallerConfiguration
    {
        public SerializedBuilderSpecification BuilderSpecification { get; set; }
    }
}
