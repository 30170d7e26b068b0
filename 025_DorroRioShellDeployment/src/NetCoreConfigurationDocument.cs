using Epic.Release.IO;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
	/// <summary>
	/// Configuration Document for modifying .NET Core app settings.
	/// </summary>
	internal class NetCoreConfigurationDocument : XmlConfigurationDocument
	{
		/// <summary>
		/// The document path resolves to the application path, then "bin", then this file name, and
		/// never to the application's web.config.
		/// </summary>
		public const string NetCoreAppSettingsFile = "HyperspaceWeb.dll.config";
		private const string BinPath = "bin";

		/// <summary>
		/// Initializes an instance of the NetCoreConfigurationDocument class referencing the specified .NET Core application.
		/// </summary>
		/// <param name="webApplicationPhysicalPath">Physical path to the web application.</param>
		public NetCoreConfigurationDocument(string webApplicationPhysicalPath)
			: base(FileSystemOperations.CombinePath(webApplicationPhysicalPath, BinPath, NetCoreAppSettingsFile))
		{ }
	}
}
