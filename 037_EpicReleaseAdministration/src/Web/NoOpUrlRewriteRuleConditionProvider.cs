using System.Xml.Linq;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>A rule that wants no conditions: any conditions element is accepted and none is written.</summary>
    public class NoOpUrlRewriteRuleConditionProvider : AutomationObservableBase, IUrlRewriteRuleConditionProvider
    {
        public bool IsConditionsElementConfigured(XElement conditions) => true;

        public void ConfigureRuleConditions(XElement conditions)
        {
        }
    }
}
