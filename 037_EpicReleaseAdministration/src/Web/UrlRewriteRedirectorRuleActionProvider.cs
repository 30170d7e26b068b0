/*
 * Writes and checks the action element of a redirect rule: its type is "Redirect", its url is the
 * target, and its redirectType is the enum member's name. The constructor validates the rule name
 * and the redirect type. IsActionElementConfigured compares the same three attributes in order,
 * using ordinal case-sensitive comparison, and logs the first mismatch through OnVerbose before
 * returning false.
 */
#region Using Directives

using Epic.Release.Diagnostics;
using System;
using System.Xml.Linq;

#endregion

namespace Epic.Release.Administration.Web
{
	public class UrlRewriteRedirectorRuleActionProvider : AutomationObservableBase, IUrlRewriteRuleActionProvider
	{
		#region Private Fields

		internal const string RewriteRuleActionRedirectTypeAttr = "redirectType";

		private readonly string _rewriteRuleName;
		private readonly string _rewriteRuleMatchUrl;
		private readonly string _rewriteRuleTargetUrl;
		private readonly UrlRewriteModule2RedirectType _rewriteRuleActionRedirectType;

		#endregion

		#region Constructor

		public UrlRewriteRedirectorRuleActionProvider(
			string rewriteRuleName,
			string rewriteRuleMatchUrl,
			string rewriteRuleTargetUrl,
			UrlRewriteModule2RedirectType rewriteRuleActionRedirectType)
		{
			if (string.IsNullOrEmpty(rewriteRuleName))
			{
				throw new ArgumentException($"'{nameof(rewriteRuleName)}' cannot be null or empty.", nameof(rewriteRuleName));
			}
			// Rejects integers cast to UrlRewriteModule2RedirectType that match no named member,
			// so ToString below always yields a member name and never a bare number.
			if (!Enum.IsDefined(typeof(UrlRewriteModule2RedirectType), rewriteRuleActionRedirectType))
			{
				throw new ArgumentException($"{rewriteRuleActionRedirectType} is not a defined {nameof(UrlRewriteModule2RedirectType)}");
			}

			_rewriteRuleName = rewriteRuleName;
			_rewriteRuleMatchUrl = rewriteRuleMatchUrl;
			_rewriteRuleTargetUrl = rewriteRuleTargetUrl;
			_rewriteRuleActionRedirectType = rewriteRuleActionRedirectType;
		}

		#endregion

		#region IUrlRewriteRuleActionProvider

		public bool IsActionElementConfigured(XElement actionElement)
		{
			if (actionElement == null)
			{
				throw new ArgumentNullException(nameof(actionElement));
			}

			if (actionElement.Attribute("type")?.Value != "Redirect")
			{
				OnVerbose($"Redirect rule {_rewriteRuleName} has incorrect or missing action type.  Expected \"Redirect\".");
				return false;
			}

			// When the expected target is null, a missing url attribute counts as a match, because
			// ?.Value yields null too.
			if (actionElement.Attribute("url")?.Value != _rewriteRuleTargetUrl)
			{
				OnVerbose($"Redirect rule {_rewriteRuleName} has incorrect or missing action target.  Expected \"{_rewriteRuleTargetUrl}\".");
				return false;
			}

			// The attribute must hold the member name produced by ToString; a numeric value equal
			// to the member's underlying number is still a mismatch.
			if (actionElement.Attribute(RewriteRuleActionRedirectTypeAttr)?.Value != _rewriteRuleActionRedirectType.ToString())
			{
				OnVerbose($"Redirect rule {_rewriteRuleName} has incorrect or missing redirect type.  Expected \"{_rewriteRuleActionRedirectType}\".");
				return false;
			}

			return true;
		}

		public void LogSettingConfiguration()
		{
			OnVerbose($"Configuring redirect rule {_rewriteRuleName} to match \"{_rewriteRuleMatchUrl}\" and to target \"{_rewriteRuleTargetUrl}\" with redirect type \"{_rewriteRuleActionRedirectType}\".");
		}

		public void ConfigureRuleAction(XElement actionElement)
		{
			if (actionElement == null)
			{
				throw new ArgumentNullException(nameof(actionElement));
			}

			// A null target makes SetAttributeValue remove the url attribute, which the check
			// above then accepts.
			actionElement.SetAttributeValue("type", "Redirect");
			actionElement.SetAttributeValue("url", _rewriteRuleTargetUrl);
			actionElement.SetAttributeValue(RewriteRuleActionRedirectTypeAttr, _rewriteRuleActionRedirectType.ToString());
		}

		#endregion
	}
}
