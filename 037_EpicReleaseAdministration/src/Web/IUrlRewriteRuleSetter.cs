using System.Xml.Linq;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Sets the configuration for a given URL Rewrite rule for a defined site area
    /// </summary>
    public interface IUrlRewriteRuleSetter : IAutomationObservable
    {
        /// <summary>
        /// Configures the rule to properly match the site area, conditions, and what action to take
        /// for a given site area
        /// </summary>
        /// <param name="ruleSection">The rule to configure related to a given site area.</param>
        void ConfigureRuleInSection(XElement ruleSection);
        
        /// <summary>
        /// Determines if the rule is already present and configured in the web.config
        /// </summary>
        /// <param name="ruleSection">XML element of rule in web.config</param>
        /// <returns>True if the rule is installed, otherwise false</returns>
        bool IsRuleInstalled(XElement ruleSection);
    }
}
