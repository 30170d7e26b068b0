/*
 * Creates or updates one named rule element inside a rewrite rules section, and checks whether an
 * existing one matches. ConfigureRuleInSection finds the rule by name or appends a new one, then
 * ConfigureRule sets the name, match, action and conditions in that order, creating each child
 * only when it is absent. IsRuleInstalled walks the same parts and returns false at the first gap.
 * Writing and checking the action and conditions are left to the two injected providers. Each
 * provider call runs inside a SubscribeTo scope that ends when the call returns.
 */
#region Using Directives

using Epic.Release.Diagnostics;
using System;
using System.Xml.Linq;

#endregion

namespace Epic.Release.Administration.Web
{
	public class UrlRewriteRuleSetter : AutomationObservableBase, IUrlRewriteRuleSetter
	{
		#region Private Fields

		private readonly IUrlRewriteRuleActionProvider _ruleActionProvider;
		private readonly IUrlRewriteRuleConditionProvider _ruleConditionProvider;
		private readonly string _rewriteRuleName;
		private readonly string _rewriteRuleMatchUrl;

		#endregion

		#region Constructor

		public UrlRewriteRuleSetter(
			string rewriteRuleName,
			string rewriteRuleMatchUrl,
			IUrlRewriteRuleActionProvider ruleActionProvider,
			IUrlRewriteRuleConditionProvider ruleConditionProvider)
		{
			if (string.IsNullOrEmpty(rewriteRuleName))
			{
				throw new ArgumentException($"'{nameof(rewriteRuleName)}' cannot be null or empty.", nameof(rewriteRuleName));
			}

			_rewriteRuleName = rewriteRuleName;
			_rewriteRuleMatchUrl = rewriteRuleMatchUrl;
			// Both providers are required, since configuring and checking always call into each of
			// them.
			_ruleActionProvider = ruleActionProvider ?? throw new ArgumentNullException(nameof(ruleActionProvider));
			_ruleConditionProvider = ruleConditionProvider ?? throw new ArgumentNullException(nameof(ruleConditionProvider));
		}

		#endregion

		#region IUrlRewriteRuleSetter

		public void ConfigureRuleInSection(XElement ruleSection)
		{
			if (ruleSection == null)
			{
				throw new ArgumentNullException(nameof(ruleSection));
			}

			var existingRule = GetExistingRedirectRule(ruleSection);
			if (existingRule == null)
			{
				// A new rule is fully configured before it is attached to the section.
				var rule = new XElement("rule");
				ConfigureRule(rule);
				ruleSection.Add(rule);
			}
			else
			{
				// An existing rule is updated in place, so attributes and children that
				// ConfigureRule does not touch are kept.
				ConfigureRule(existingRule);
			}
		}

		public bool IsRuleInstalled(XElement ruleSection)
		{
			// A null section yields false here, whereas ConfigureRuleInSection throws for the same
			// input.
			if (ruleSection == null)
			{
				OnVerbose("Rule section does not exist");
				return false;
			}

			var ruleElement = GetExistingRedirectRule(ruleSection);
			if (ruleElement == null)
			{
				OnVerbose($"Rewrite rule {_rewriteRuleName} does not exist");
				return false;
			}

			var matchElement = ruleElement.Element("match");
			if (matchElement == null)
			{
				OnVerbose($"Rewrite rule {_rewriteRuleName} does not have a match element");
				return false;
			}

			// The match URL is compared ignoring case, so "^Old/(.*)" satisfies an expected
			// "^old/(.*)".
			if (!string.Equals(matchElement.Attribute("url")?.Value, _rewriteRuleMatchUrl, StringComparison.OrdinalIgnoreCase))
			{
				OnVerbose($"Rewrite rule {_rewriteRuleName} has incorrect or missing match URL.  Expected \"{_rewriteRuleMatchUrl}\".");
				return false;
			}

			var actionElement = ruleElement.Element("action");
			if (actionElement == null)
			{
				OnVerbose($"Rewrite rule {_rewriteRuleName} does not have an action element");
				return false;
			}
			using (SubscribeTo(_ruleActionProvider))
			{
				var isConfiguredPart = _ruleActionProvider.IsActionElementConfigured(actionElement);
				if (!isConfiguredPart)
				{
					// No extra message here, because the action provider logs its own reason for
					// the mismatch.
					return false;
				}
			}

			// The conditions element may be null; the provider decides whether its absence counts
			// as configured.
			var conditionsElement = ruleElement.Element("conditions");
			using (SubscribeTo(_ruleConditionProvider))
			{
				if (!_ruleConditionProvider.IsConditionsElementConfigured(conditionsElement))
				{
					OnVerbose($"Rewrite rule {_rewriteRuleName} does not have the expected conditions configured");
					return false;
				}
			}

			OnVerbose($"Rewrite rule {_rewriteRuleName} is installed");
			return true;
		}

		#endregion

		#region ConfigureRule

		private void ConfigureRule(XElement rule)
		{
			// The name is rewritten each time, so a rule found by a case-insensitive match takes
			// on the configured casing.
			rule.SetAttributeValue("name", _rewriteRuleName);
			AddOrUpdateMatchElement(rule);
			AddOrUpdateActionElement(rule);
			AddOrUpdateConditionsElement(rule);
		}

		#endregion

		#region GetExistingRedirectRule

		private XElement GetExistingRedirectRule(XElement ruleSection)
		{
			return UrlRewriteRuleHelper.GetExistingRedirectRule(ruleSection, _rewriteRuleName);
		}

		#endregion

		#region AddOrUpdateMatchElement

		private void AddOrUpdateMatchElement(XElement rule)
		{
			var existingConfiguration = rule.Element("match");
			if (existingConfiguration == null)
			{
				var matchElement = new XElement("match");
				ConfigureRuleMatch(matchElement);
				rule.Add(matchElement);
			}
			else
			{
				ConfigureRuleMatch(existingConfiguration);
			}
		}

		private void ConfigureRuleMatch(XElement match)
		{
			// A null match URL removes the url attribute instead of writing an empty value.
			match.SetAttributeValue("url", _rewriteRuleMatchUrl);
		}

		#endregion

		#region AddOrUpdateActionElement

		private void AddOrUpdateActionElement(XElement rule)
		{
			using (SubscribeTo(_ruleActionProvider))
			{
				var existingConfiguration = rule.Element("action");
				if (existingConfiguration == null)
				{
					var actionElement = new XElement("action");
					_ruleActionProvider.ConfigureRuleAction(actionElement);
					rule.Add(actionElement);
				}
				else
				{
					_ruleActionProvider.ConfigureRuleAction(existingConfiguration);
				}
			}
		}

		#endregion

		#region AddOrUpdateConditionsElement

		private void AddOrUpdateConditionsElement(XElement rule)
		{
			using (SubscribeTo(_ruleConditionProvider))
			{
				// A conditions element is always present after configuring, because one is created
				// here when absent, whatever the provider then writes into it.
				var existingConfiguration = rule.Element("conditions");
				if (existingConfiguration == null)
				{
					var conditionsElement = new XElement("conditions");
					_ruleConditionProvider.ConfigureRuleConditions(conditionsElement);
					rule.Add(conditionsElement);
				}
				else
				{
					_ruleConditionProvider.ConfigureRuleConditions(existingConfiguration);
				}
			}
		}

		#endregion
	}
}
