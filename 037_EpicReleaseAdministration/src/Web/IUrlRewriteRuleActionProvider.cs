using System.Xml.Linq;
using Epic.Release.Diagnostics;
using Epic.Release.Xml;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Provides the settings for a given rewrite rule action to modify a URL request
    /// </summary>
    public interface IUrlRewriteRuleActionProvider : IAutomationObservable
    {
        /// <summary>
        /// Describes whether the action element has additional configuration that may or may
        /// not be desired by this installation.
        /// </summary>
        /// <param name="action">Url rewrite action element</param>
        /// <returns>True if the element has more configuration below it, otherwise false</returns>
        bool IsActionElementConfigured(XElement action);

        /// <summary>
        /// Sends to the logs any settings to be added for this rewrite rule
        /// </summary>
        void LogSettingConfiguration();

        /// <summary>
        /// Configures the Url rewrite action element with proper settings provided.
        /// </summary>
        /// <param name="action"><see cref="XElement" /> for the action setting</param>
        void ConfigureRuleAction(XElement action);
    }
}
