using System;

namespace Epic.Release.Administration.Web
{
	/// <summary>
	/// Handles updating a web configuration app setting.
	/// </summary>
	[Serializable]
	public class WebConfigurationAppSetting : ConfigurationAppSettingUpdater, IWebConfigurationSetting, Epic.Release.Diagnostics.IAutomationObservable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WebConfigurationAppSetting" /> class.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="value">The value.</param>
		public WebConfigurationAppSetting(string key, string value)
			: base(key, value)
		{
		}

		/// <summary>
		/// Explicit interface member, reachable only through IWebConfigurationSetting, delegating
		/// to the base class check.
		/// </summary>
		bool IWebConfigurationSetting.CheckConfiguration(IWebConfigurationDocument webConfig)
		{
			return this.CheckConfiguration(webConfig);
		}

		/// <summary>
		/// The application name is not passed on, so the setting is written the same for every
		/// application; whatIf reaches the base class unchanged.
		/// </summary>
		void IWebConfigurationSetting.SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
		{
			this.SetConfiguration(webConfig, whatIf);
		}
	}
}
