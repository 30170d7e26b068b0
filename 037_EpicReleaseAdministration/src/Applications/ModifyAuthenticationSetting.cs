using System;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;

namespace Epic.Release.Applications
{
    /// <summary>
    /// Turns one IIS authentication method on or off in a web application's web.config
    /// (configuration/system.webServer/security/authentication/{method} enabled="...").
    /// </summary>
    public abstract class ModifyAuthenticationSetting : AutomationObservableBase, IWebConfigurationSetting<IWebConfigurationDocument>
    {
        private readonly string _sectionExpression;

        protected ModifyAuthenticationSetting(string method)
        {
            _sectionExpression = "configuration/system.webServer/security/authentication/" + method;
        }

        public bool Enable { get; set; }

        private string EnabledValue => Enable ? "true" : "false";

        bool IWebConfigurationSetting<IWebConfigurationDocument>.CheckConfiguration(IWebConfigurationDocument webConfig)
        {
            return string.Equals(webConfig.GetElementAttribute(_sectionExpression, "enabled"), EnabledValue, StringComparison.OrdinalIgnoreCase);
        }

        void IWebConfigurationSetting<IWebConfigurationDocument>.SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
        {
            OnVerbose($"Setting {_sectionExpression} enabled=\"{EnabledValue}\" for {applicationName}");
            if (whatIf)
            {
                return;
            }
            webConfig.EnsureConfigSection(_sectionExpression);
            webConfig.SetElementAttribute(_sectionExpression, "enabled", EnabledValue);
            webConfig.Commit();
        }
    }

    public class ModifyWindowsAuthentication : ModifyAuthenticationSetting
    {
        public ModifyWindowsAuthentication() : base("windowsAuthentication")
        {
        }
    }

    public class ModifyAnonymnousAuthentication : ModifyAuthenticationSetting
    {
        public ModifyAnonymnousAuthentication() : base("anonymousAuthentication")
        {
        }
    }
}
