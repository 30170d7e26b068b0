namespace Epic.Kiosk.Distributed
{
	/// <summary>
	/// Stores the names of a web instance of the service. 
	/// </summary>
	public class WelcomeWebInstance
	{
		/// <summary>
		/// Gets or sets the name of the website.
		/// </summary>
		public string WebsiteName { get; set; }

		/// <summary>
		/// Gets or sets the name of the application.
		/// </summary>
		public string ApplicationName { get; set; }

		/// <summary>
		/// Gets or sets the unique name of the application across all versions.
		/// </summary>
		public string VersionIndependentApplicationName { get; set; }

		/// <summary>
		/// Gets or sets whether or not the instance is the active version.
		/// </summary>
		public bool IsActiveVersion { get; set; }
	}
}
