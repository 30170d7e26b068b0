/*
 * Ensures that a named rewrite rule is absent from web.config. CheckConfiguration returns true
 * when either the rules section or the named rule is missing. SetConfiguration removes the rule
 * when it is present. It then prunes the rules element if that element is left empty, and its
 * parent if that is left empty too, and commits once at the end.
 */
#region Using Directives

using Epic.Release.Diagnostics;
using System;
using System.Xml.Linq;

#endregion

namespace Epic.Release.Administration.Web
{
	public class UrlRewriteModule2RemoveRuleSetting : AutomationObservableBase, IWebConfigurationSetting<IWebConfigurationDocument>
	{
		#region Private Fields

		/// <summary>
		/// XPath of the rules section searched for the named rule.
		/// </summary>
		private const string RewriteRuleSection = "configuration/system.webServer/rewrite/rules";

		private readonly string _rewriteRuleName;

		#endregion

		public UrlRewriteModule2RemoveRuleSetting(string rewriteRuleName)
		{
			if (string.IsNullOrEmpty(rewriteRuleName))
			{
				throw new ArgumentException($"'{nameof(rewriteRuleName)}' cannot be null or empty.", nameof(rewriteRuleName));
			}

			_rewriteRuleName = rewriteRuleName;
		}

		#region IWebConfigurationSetting<IWebConfigurationDocument>

		public bool CheckConfiguration(IWebConfigurationDocument webConfig)
		{
			var ruleSection = webConfig.GetElement(RewriteRuleSection);

			// if the rule is not there or if it was removed
			if (ruleSection == null || GetExistingRedirectRule(ruleSection) == null)
			{
				OnVerbose($"No redirect rule by the name of {_rewriteRuleName} exists.");
				return true;
			}

			OnVerbose($"A redirect rule by the name of {_rewriteRuleName} exists but should be removed.");
			return false;
		}

		public void SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
		{
			OnVerbose($"Removing rewrite rule with name {_rewriteRuleName}.");

			// The rule name is matched ignoring case through UrlRewriteRuleHelper, so a rule named
			// "Legacy" is removed when "legacy" is configured.
			if (CheckConfiguration(webConfig))
			{
				OnVerbose($"No redirect rule by the name of {_rewriteRuleName} exists. No web.config changes made");
				return;
			}

			if (whatIf)
			{
				return;
			}

			// The element is looked up again because CheckConfiguration returns only a flag; only
			// the first rule with a matching name is removed.
			var ruleSection = webConfig.GetElement(RewriteRuleSection);
			var existingRule = GetExistingRedirectRule(ruleSection);
			existingRule.Remove();

			// remove the rules element if now empty of rules (remove the rewrite element if this was the last rule in
			// that set as well)
			if (!ruleSection.HasElements)
			{
				// The parent is captured before Remove, because a removed element no longer has a
				// Parent to walk back to.
				var parentSection = ruleSection.Parent;
				ruleSection.Remove();
				if (!parentSection.HasElements)
				{
					parentSection.Remove();
				}
			}

			// Reached only when a rule was actually removed, so a run with no changes never writes
			// the file.
			webConfig.Commit();
		}

		#region GetExistingRedirectRule

		private XElement GetExistingRedirectRule(XElement ruleSection)
		{
			return UrlRewriteRuleHelper.GetExistingRedirectRule(ruleSection, _rewriteRuleName);
		}

		#endregion

		#endregion
	}
}
