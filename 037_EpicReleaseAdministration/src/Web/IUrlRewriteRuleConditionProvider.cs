using System.Xml.Linq;
using Epic.Release.Diagnostics;
using Epic.Release.Xml;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Interface for determining whether URL rewrite settings are configured for a rule to handle a certain condition
    /// </summary>
    public interface IUrlRewriteRuleConditionProvider : IAutomationObservable
    {
        /// <summary>
        /// Describes whether the condition element has additional configuration that may or may
        /// not be desired by this installation.
        /// </summary>
        /// <param name="conditions">Url rewrite inbound rule condition element</param>
        /// <returns>True if the element has more configuration below it, otherwise false</returns>
        bool IsConditionsElementConfigured(XElement conditions);

        /// <summary>
        /// Configures the Url rewrite rule condition element with proper settings provided.
        /// </summary>
        /// <param name="conditions"><see cref="XElement" /> for the conditions setting</param>
        void ConfigureRuleConditions(XElement conditions);
    }
}
