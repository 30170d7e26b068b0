using System;

using Epic.Release.Diagnostics;
using Epic.Release.Xml;

namespace Epic.Release.Administration.Web
{
  /// <summary>
  /// Web configuration setting for app setting.
  /// </summary>
  /// <typeparam name="T">Type of the web.config.</typeparam>
  [Serializable]
  public class WebConfigurationAppSetting<T> : ConfigurationAppSettingUpdater, IWebConfigurationSetting<T>, IAutomationObservable
    where T: IXmlConfigurationDocument
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="WebConfigurationAppSetting{T}"/> class.
    /// </summary>
    /// <param name="key">Key for app setting item.</param>
    /// <param name="value">Value for app setting item.</param>
    public WebConfigurationAppSetting(String key, String value)
      : base(key, value) { }

    /// <summary>
    /// Determines whether the specified configuration has already been set.
    /// </summary>
    /// <param name="webConfig">The web configuration.</param>
    /// <returns>
    ///   <c>true</c> if the specified configuration has been set; otherwise, <c>false</c>.
    /// </returns>
    Boolean IWebConfigurationSetting<T>.CheckConfiguration(T webConfig)
    {
      // Explicit interface members are not reachable through the class type, so this call binds to
      // the inherited CheckConfiguration rather than recursing into itself.
      return this.CheckConfiguration(webConfig);
    }

    /// <summary>
    /// Sets the application configuration provided.
    /// </summary>
    /// <param name="webConfig">The web configuration.</param>
    /// <param name="applicationName">Name of the application.</param>
    /// <param name="whatIf">Option to indicate if act should be executed.</param>
    void IWebConfigurationSetting<T>.SetConfiguration(T webConfig, String applicationName, Boolean whatIf)
    {
      // applicationName is not forwarded, so the outcome depends only on the document and whatIf.
      // The base updater decides whether whatIf only reports the change.
      this.SetConfiguration(webConfig, whatIf);
    }
  }
}
