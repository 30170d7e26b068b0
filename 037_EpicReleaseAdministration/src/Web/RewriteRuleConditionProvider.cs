using System;
using System.Linq;
using System.Xml.Linq;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Conditions of a URL rewrite rule made of one condition definition: the rule's conditions element holds
    /// &lt;add input="..." pattern="..." /&gt; for it.
    /// </summary>
    public class RewriteRuleConditionProvider : AutomationObservableBase, IUrlRewriteRuleConditionProvider
    {
        private readonly IRewriteRuleConditionDefinition _condition;

        public RewriteRuleConditionProvider(IRewriteRuleConditionDefinition condition)
        {
            _condition = condition ?? throw new ArgumentNullException(nameof(condition));
        }

        public bool IsConditionsElementConfigured(XElement conditions)
        {
            bool configured = conditions != null && conditions.Elements("add").Any(IsCondition);
            if (!configured)
            {
                OnVerbose($"The {_condition.LogDescription} condition {_condition.ExpectedPattern} is not configured");
            }

            return configured;
        }

        public void ConfigureRuleConditions(XElement conditions)
        {
            if (conditions.Elements("add").Any(IsCondition))
            {
                return;
            }

            // Another pattern on the same input would contradict this one: it is replaced.
            conditions.Elements("add")
                .Where(e => string.Equals((string)e.Attribute("input"), _condition.InputVariable, StringComparison.OrdinalIgnoreCase))
                .Remove();
            conditions.Add(new XElement("add", new XAttribute("input", _condition.InputVariable), new XAttribute("pattern", _condition.ExpectedPattern)));
            OnVerbose($"Set the {_condition.LogDescription} condition {_condition.ExpectedPattern}");
        }

        private bool IsCondition(XElement add)
        {
            return string.Equals((string)add.Attribute("input"), _condition.InputVariable, StringComparison.OrdinalIgnoreCase)
                && string.Equals((string)add.Attribute("pattern"), _condition.ExpectedPattern, StringComparison.Ordinal);
        }
    }
}
