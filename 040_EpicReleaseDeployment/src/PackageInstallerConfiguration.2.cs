using Epic.Release.Data;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// An immutable input for the PackageInstaller
	/// </summary>
	public class PackageInstallerConfiguration
	{
		/// <summary>
		/// Gets the serialized installer specification.
		/// </summary>
		public SerializedBuilderSpecification BuilderSpecification { get; set; }
	}
}
