namespace Epic.Release.Activation.Web
{
	/// <summary>
	/// Defines an interface for configuring a moniker IIS Application update command
	/// </summary>
	public interface IUpdateMonikerIisApplicationConfiguration
	{
		/// <summary>
		/// The name of the Epic product that will be used as the name of the virtual directory.
		/// </summary>
		string WebsiteName { get; }

		/// <summary>
		/// The name of the moniker application to which the virtual directory is set
		/// </summary>
		string MonikerApplicationPath { get; }

		/// <summary>
		/// The name of the base application from which the virtual directory is reverted.
		/// </summary>
		string BaseApplicationPath { get; }
	}
}
