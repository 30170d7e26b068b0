using System.Xml.Linq;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    ///     Removes the Application Initialization Module from a web application
    /// </summary>
    public sealed class ApplicationInitializationSetting : AutomationObservableBase, IWebConfigurationSetting<IWebConfigurationDocument>
    {
        private const string AppInitConfigSection = @"configuration/system.webServer/applicationInitialization";

        /// <summary>
        /// Returns true when no applicationInitialization element exists, meaning there is nothing
        /// to remove; false means SetConfiguration still has work to do.
        /// </summary>
        bool IWebConfigurationSetting<IWebConfigurationDocument>.CheckConfiguration(IWebConfigurationDocument webConfig)
        {
            XElement element = webConfig.GetElement(AppInitConfigSection);

            // AppInit is not requested and is not configured in the web application, so we're done.
            if (element == null)
            {
                OnDebug("AppInit is not requested and is not configured in the web application.");
                return true;
            }
            // AppInit is not requested but is configured in the web application. Web application needs updating
            OnVerbose("AppInit is not requested but is configured in the web application.");
            return false;
        }

        /// <summary>
        /// Acts only when the element is present and whatIf is false. A failure in remove or commit
        /// is reported through OnError and not rethrown, so the caller carries on.
        /// </summary>
        void IWebConfigurationSetting<IWebConfigurationDocument>.SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
        {

            if (webConfig.GetElement(AppInitConfigSection) != null)
            {
                OnDebug("Disabling Application Initialization Module");
                if (!whatIf)
                {
                    // Remove AppInit section
                    try
                    {
                        // The element is removed from the in-memory document first; nothing
                        // reaches disk until Commit succeeds.
                        webConfig.RemoveElement(AppInitConfigSection);

                        // This is expected to throw if it fails to write out the config file.
                        webConfig.Commit();
                    }
                    catch (System.Exception e)
                    {
                        OnError(Knowledgebase.GetWebDepAppInitSettingFailed(e, applicationName, this));
                        OnDebug(e);
                    }
                }
            }
        }
    }
}
