/*
 * Ensures that a named rewrite rule with a given match URL and action exists in web.config.
 * CheckConfiguration walks from the rules section to the named rule, its match URL, its action
 * element and then the action provider's check, and fails at the first gap. SetConfiguration logs
 * the intent and returns early when the rule is already configured or in what-if mode. Otherwise
 * it ensures the section, delegates the writing to a UrlRewriteRuleSetter and commits.
 */
#region Using Directives

using Epic.Release.Diagnostics;
using System;
using System.Xml.Linq;

#endregion

namespace Epic.Release.Administration.Web
{
	public class UrlRewriteRuleSetting : AutomationObservableBase, IWebConfigurationSetting<IWebConfigurationDocument>
	{
		#region Private Fields

		private readonly string _rewriteRuleName;
		private readonly string _rewriteRuleMatchUrl;
		private readonly IUrlRewriteRuleActionProvider _ruleActionProvider;

		#endregion

		#region Constructor

		/// <remarks>
		///     This setting performs no redirect condition checks.
		/// </remarks>
		public UrlRewriteRuleSetting(string rewriteRuleName, string rewriteRuleMatchUrl, IUrlRewriteRuleActionProvider ruleActionProvider)
		{
			if (string.IsNullOrEmpty(rewriteRuleName))
			{
				throw new ArgumentException($"'{nameof(rewriteRuleName)}' cannot be null or empty.", nameof(rewriteRuleName));
			}

			_rewriteRuleName = rewriteRuleName;
			_rewriteRuleMatchUrl = rewriteRuleMatchUrl;
			_ruleActionProvider = ruleActionProvider ?? throw new ArgumentNullException(nameof(ruleActionProvider));
		}

		#endregion

		#region IWebConfigurationSetting<IWebConfigurationDocument>

		/// <summary>
		///     Verifies the configuration of the given web.config file.
		/// </summary>
		/// <param name="webConfig">The existing web.config document.</param>
		/// <returns>True if the web.config doesn't need to be updated; false otherwise.</returns>
		public bool CheckConfiguration(IWebConfigurationDocument webConfig)
		{
			// The rule is located by name ignoring case.
			if (!TryGetExistingRule(webConfig, out var existingRule))
			{
				return false;
			}

			// Unlike UrlRewriteRuleSetter.IsRuleInstalled, this check compares the match URL
			// exactly, so a rule that differs only in letter case is reported as unconfigured and
			// rewritten.
			if (!MatchElementMatchesExpected(existingRule))
			{
				return false;
			}

			var existingActionElement = existingRule.Element("action");
			if (existingActionElement == null)
			{
				OnVerbose($"Redirect rule {_rewriteRuleName} is missing action element.");
				return false;
			}

			using (SubscribeTo(_ruleActionProvider))
			{
				if (!_ruleActionProvider.IsActionElementConfigured(existingActionElement))
				{
					return false;
				}
			}

			OnVerbose($"Redirect rule {_rewriteRuleName} is configured.");
			return true;
		}

		#region CheckConfiguration

		private bool TryGetExistingRule(IWebConfigurationDocument webConfig, out XElement existingRule)
		{
			var ruleSection = webConfig.GetElement("configuration/system.webServer/rewrite/rules");

			if (ruleSection == null)
			{
				OnVerbose("No redirect rules exist.");
				existingRule = null;
				return false;
			}

			existingRule = GetExistingRedirectRule(ruleSection);
			if (existingRule == null)
			{
				OnVerbose($"No redirect rule by the name of {_rewriteRuleName} exists.");
				return false;
			}

			return true;
		}

		private XElement GetExistingRedirectRule(XElement ruleSection)
		{
			return UrlRewriteRuleHelper.GetExistingRedirectRule(ruleSection, _rewriteRuleName);
		}

		private bool MatchElementMatchesExpected(XElement existingRule)
		{
			var existingMatchElement = existingRule.Element("match");
			if (existingMatchElement == null)
			{
				OnVerbose($"Redirect rule {_rewriteRuleName} is missing match element.");
				return false;
			}

			// Ordinal case-sensitive comparison; when the expected URL is null, a missing url
			// attribute passes.
			if (existingMatchElement.Attribute("url")?.Value != _rewriteRuleMatchUrl)
			{
				OnVerbose($"Redirect rule {_rewriteRuleName} has incorrect or missing match rule.  Expected \"{_rewriteRuleMatchUrl}\".");
				return false;
			}

			return true;
		}

		#endregion

		/// <summary>
		///     Sets up the given web.config file to perform the desired setting.
		/// </summary>
		/// <param name="webConfig">The existing web.config document to update.</param>
		/// <param name="applicationName">The name of the virtual directory that is being configured.</param>
		/// <param name="whatIf">True if the document shouldn't be committed to storage, false otherwise.</param>
		public void SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
		{
			// The intent is logged before the check, so it appears even when nothing changes or
			// the run is what-if.
			_ruleActionProvider.LogSettingConfiguration();

			if (CheckConfiguration(webConfig))
			{
				OnDebug($"Redirect rule {_rewriteRuleName} is already configured.  No web.config changes made.");
				return;
			}

			if (whatIf)
			{
				return;
			}

			// The section must exist first, because ConfigureRule reads it back through GetElement
			// and UrlRewriteRuleSetter throws on a null section.
			webConfig.EnsureConfigSection("configuration/system.webServer/rewrite/rules");
			ConfigureRule(webConfig);
			webConfig.Commit();
		}

		#region ConfigureRule

		private void ConfigureRule(IWebConfigurationDocument webConfig)
		{
			var ruleSection = webConfig.GetElement("configuration/system.webServer/rewrite/rules");
			// The setter still adds an empty conditions element when none exists; its contents are
			// left to NoOpUrlRewriteRuleConditionProvider.
			IUrlRewriteRuleConditionProvider conditionProvider = new NoOpUrlRewriteRuleConditionProvider();

			var ruleSetter = new UrlRewriteRuleSetter(_rewriteRuleName, _rewriteRuleMatchUrl, _ruleActionProvider, conditionProvider);
			using (SubscribeTo(ruleSetter))
			{
				ruleSetter.ConfigureRuleInSection(ruleSection);
			}
		}

		#endregion

		#endregion
	}
}
