using Epic.Release.Administration.Web;

namespace Epic.Release.Activation.Web
{
	/// <summary>
	/// Configuration data describing an IIS application installation.
	/// </summary>
	public interface IIisApplicationInstallationActivatorConfiguration
	{
		/// <summary>
		/// Gets the application settings.
		/// </summary>
		IIisApplicationInstallerSettings ApplicationSettings { get; }
	}
}
