#region Using Directives

using Epic.Release.IO;
using Microsoft.Web.Administration;
using System;
using System.IO;

#endregion

namespace Epic.Release.Administration.Web
{
	/// <summary>
	/// Holds the site and application names and the web.config path. The document is loaded only
	/// when WebConfig is first read.
	/// </summary>
	public sealed class WebApplicationInstallation
	{
		#region Private Fields

		private readonly string _webConfigPath;
		private readonly Lazy<WebConfigurationDocument> _webConfig;

		#endregion

		internal WebApplicationInstallation(string parentPath, string applicationName, string websiteName)
		{
			SiteName = websiteName;
			ApplicationName = applicationName;

			// this may fail later on, but we can't look it up because the site might not yet exist.
			this._webConfigPath = FileSystemOperations.CombinePath(parentPath, "web.config");
			// Lazy loading lets this object be built before the site or file exists. A missing
			// file only surfaces when WebConfig is read.
			this._webConfig = new Lazy<WebConfigurationDocument>(this.GetWebConfigLazy);
		}

		public string SiteName { get; }

		/// <summary>
		///     Gets the configured web application.
		/// </summary>
		/// <remarks>May be "" for the website</remarks>
		public string ApplicationName { get; }

		public WebConfigurationDocument WebConfig => this._webConfig.Value;

		public bool Commit()
		{
			// Returns false without loading anything if WebConfig was never read, so Commit alone
			// never opens the file.
			return this._webConfig.IsValueCreated && this._webConfig.Value.Commit();
		}

		#region GetWebConfigLazy

		private WebConfigurationDocument GetWebConfigLazy()
		{
			if (!File.Exists(this._webConfigPath))
			{
				throw Knowledgebase.GetWebConfigNotFoundError(this._webConfigPath);
			}

			return new WebConfigurationDocument(this._webConfigPath);
		}

		#endregion
	}
}
