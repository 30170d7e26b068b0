/*
 * Action provider for a plain rewrite rule, which sets type "Rewrite" and the target url.
 * ConfigureRuleAction writes the two attributes, and IsActionElementConfigured checks them in the
 * same order, stopping and logging at the first mismatch.
 */
#region Using Directives

using Epic.Release.Diagnostics;
using System;
using System.Xml.Linq;

#endregion

namespace Epic.Release.Administration.Web
{
	public class UrlRewriteRuleActionProvider : AutomationObservableBase, IUrlRewriteRuleActionProvider
	{
		#region Private Fields

		private readonly string _rewriteRuleName;
		private readonly string _rewriteRuleMatchUrl;
		private readonly string _rewriteRuleTargetUrl;

		#endregion

		#region Constructor

		public UrlRewriteRuleActionProvider(
			string rewriteRuleName,
			string rewriteRuleMatchUrl,
			string rewriteRuleTargetUrl)
		{
			if (string.IsNullOrEmpty(rewriteRuleName))
			{
				throw new ArgumentException($"'{nameof(rewriteRuleName)}' cannot be null or empty.", nameof(rewriteRuleName));
			}

			_rewriteRuleName = rewriteRuleName;
			_rewriteRuleMatchUrl = rewriteRuleMatchUrl;
			_rewriteRuleTargetUrl = rewriteRuleTargetUrl;
		}

		#endregion

		public void ConfigureRuleAction(XElement action)
		{
			if (action == null)
			{
				throw new ArgumentNullException(nameof(action));
			}

			// Any other attributes already on the action element are left in place; only these two
			// are set.
			action.SetAttributeValue("type", "Rewrite");
			action.SetAttributeValue("url", _rewriteRuleTargetUrl);
		}

		public bool IsActionElementConfigured(XElement action)
		{
			if (action == null)
			{
				throw new ArgumentNullException(nameof(action));
			}

			if (action.Attribute("type")?.Value != "Rewrite")
			{
				OnVerbose($"Rewrite rule {_rewriteRuleName} has incorrect or missing action type.  Expected \"Rewrite\".");
				return false;
			}

			// The comparison is ordinal and case-sensitive; when the expected target is null, a
			// missing url attribute passes.
			if (action.Attribute("url")?.Value != _rewriteRuleTargetUrl)
			{
				OnVerbose($"Rewrite rule {_rewriteRuleName} has incorrect or missing action target.  Expected \"{_rewriteRuleTargetUrl}\".");
				return false;
			}

			return true;
		}

		public void LogSettingConfiguration()
		{
			OnVerbose($"Configuring rewrite rule {_rewriteRuleName} to match \"{_rewriteRuleMatchUrl}\" and to target \"{_rewriteRuleTargetUrl}\".");
		}
	}
}
