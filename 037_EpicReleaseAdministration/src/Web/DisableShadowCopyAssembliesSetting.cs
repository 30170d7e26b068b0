/*
 * Checks and sets shadowCopyBinAssemblies="false" on the hostingEnvironment element of a
 * web.config document. SetConfiguration calls CheckConfiguration first, so an already-disabled
 * setting causes no write, and whatIf only logs the intended change.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    public class DisableShadowCopyAssembliesSetting : AutomationObservableBase, IWebConfigurationSetting<IWebConfigurationDocument>
    {
        internal const string ElementExpression = "/configuration/system.web/hostingEnvironment";

        internal const string AttributeName = "shadowCopyBinAssemblies";

        internal const string AttributeValue = "false";

        public bool CheckConfiguration(IWebConfigurationDocument webConfig)
        {
            // The comparison ignores case, so "False" also counts as disabled; any other value,
            // including null, counts as not disabled.
            if (string.Equals(webConfig.GetElementAttribute(ElementExpression, AttributeName),
                               AttributeValue, StringComparison.OrdinalIgnoreCase))
            {
                OnVerbose("Shadow copying assemblies is disabled.");
                return true;
            }

            OnVerbose("Shadow copying assemblies is not explicitly disabled.");
            return false;
        }

        public void SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
        {
            if (CheckConfiguration(webConfig))
            {
                OnDebug("Shadow copying setting is already up to date. No web.config changes made.");
                return;
            }

            OnVerbose("Disabling shadow copying assemblies.");

            if (!whatIf)
            {
                // The element is ensured before the attribute is set because it may not exist yet,
                // and Commit writes the document straight away.
                webConfig.EnsureConfigSection(ElementExpression);
                webConfig.SetElementAttribute(ElementExpression, AttributeName, AttributeValue);
                webConfig.Commit();
            }
        }
    }
}
