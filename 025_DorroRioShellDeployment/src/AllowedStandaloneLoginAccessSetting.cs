/*
 * Makes web.config grant access to Default.aspx for users "?", which ASP.NET authorization treats
 * as anonymous users, by looking for an allow entry under that location's system.web/authorization
 * section and appending one if it is absent. SetConfiguration calls CheckConfiguration first, so
 * it writes nothing when access is already allowed and it inherits that method's null check. In
 * what-if mode it only reports.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Configuration element to allow standalone login access.
    /// </summary>
    internal class AllowedStandaloneLoginAccessSetting: AutomationObservableBase, IWebConfigurationSetting<IWebConfigurationDocument>
    {
        private const string UsersAttributeValue = "?";
    
        /// <inheritdoc cref="IWebConfigurationSetting{TIWebConfigurationDocument}.CheckConfiguration" />
        public bool CheckConfiguration(IWebConfigurationDocument webConfig)
        {
            if (webConfig == null)
            {
                throw new ArgumentNullException(nameof(webConfig));
            }

            bool isStandaloneAccessEnabled = webConfig.GetElementsAttribute("/configuration/location[@path='Default.aspx']/system.web/authorization/allow", "users").Contains(UsersAttributeValue);

            if (isStandaloneAccessEnabled)
            {
                OnVerbose("Access to standalone login page is allowed.");
            }
            else
            {
                OnVerbose("Access to standalone login page is denied, but is requested to be allowed.");
            }

            return isStandaloneAccessEnabled;
        }

        /// <inheritdoc cref="IWebConfigurationSetting{TIWebConfigurationDocument}.SetConfiguration" />
        public void SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
        {
            OnVerbose("Allowing access to standalone login page.");
        
            // Returning here keeps repeated runs from appending a second allow element.
            if (CheckConfiguration(webConfig))
            {
                OnDebug("Standalone login page is already accessible. No web.config changes made.");

                return;
            }

            if(!whatIf)
            {
                // The authorization section may not exist yet; creating it first gives
                // AppendChildElement a parent at that path.
                webConfig.EnsureConfigSection("/configuration/location[@path='Default.aspx']/system.web/authorization");
                XElement settingElement = webConfig.AppendChildElement("/configuration/location[@path='Default.aspx']/system.web/authorization", "allow", null);
                settingElement.SetAttributeValue("users", UsersAttributeValue);
                // Commit runs only after the users attribute is set, so the committed element is
                // complete.
                webConfig.Commit();
            }
        }
    }
}
