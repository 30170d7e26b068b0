/*
 * Builds and verifies the action element of an IIS URL Rewrite rule that answers with a fixed HTTP
 * status instead of redirecting or rewriting. The constructor validates the rule name and status
 * code once, and the two interface methods then share the stored values. ConfigureRuleAction
 * writes the type, status code, reason and description attributes. IsActionElementConfigured reads
 * the same four attributes back in the same order, logs the first mismatch through OnVerbose and
 * returns false.
 */
#region Using Directives

using Epic.Release.Diagnostics;
using System;
using System.Net;
using System.Xml.Linq;

#endregion

namespace Epic.Release.Administration.Web
{
	public class UrlRewriteCustomRuleActionProvider : AutomationObservableBase, IUrlRewriteRuleActionProvider
	{
		#region Private Fields

		internal const string RewriteRuleActionStatusCodeAttr = "statusCode";
		internal const string RewriteRuleActionStatusReason = "statusReason";
		internal const string RewriteRuleActionStatusDescription = "statusDescription";
		/// <summary>
		/// Value written to, and expected in, the action's "type" attribute.
		/// </summary>
		internal const string RewriteRuleActionType = "CustomResponse";

		private readonly string _rewriteRuleName;
		private readonly string _rewriteRuleMatchUrl;
		private readonly HttpStatusCode _statusCode;
		private readonly string _statusReason;
		private readonly string _statusDescription;

		#endregion

		public UrlRewriteCustomRuleActionProvider(
			string rewriteRuleName,
			string rewriteRuleMatchUrl,
			HttpStatusCode statusCode,
			string statusReason,
			string statusDescription)
		{
			if (string.IsNullOrEmpty(rewriteRuleName))
			{
				throw new ArgumentException($"'{nameof(rewriteRuleName)}' cannot be null or empty.", nameof(rewriteRuleName));
			}
			// Enum.IsDefined rejects numbers cast to HttpStatusCode that have no named member,
			// such as (HttpStatusCode)299, so only named codes reach the config.
			if (!Enum.IsDefined(typeof(HttpStatusCode), statusCode))
			{
				throw new ArgumentOutOfRangeException(RewriteRuleActionStatusCodeAttr, statusCode, "The HTTP status code given must be a known response code.");
			}

			_rewriteRuleName = rewriteRuleName;
			_rewriteRuleMatchUrl = rewriteRuleMatchUrl;
			_statusCode = statusCode;
			_statusReason = statusReason;
			_statusDescription = statusDescription;
		}

		#region IUrlRewriteRuleActionProvider

		public bool IsActionElementConfigured(XElement actionElement)
		{
			if (actionElement == null)
			{
				throw new ArgumentNullException(nameof(actionElement));
			}

			if (actionElement.Attribute("type")?.Value != RewriteRuleActionType)
			{
				OnVerbose($"Redirect rule {_rewriteRuleName} has incorrect or missing action type.  Expected \"{RewriteRuleActionType}\".");
				return false;
			}

			// The code is compared as decimal integer text, so NotFound must appear as "404";
			// "0404" or "NotFound" in the attribute counts as a mismatch.
			if (actionElement.Attribute(RewriteRuleActionStatusCodeAttr)?.Value != ((int)_statusCode).ToString("D"))
			{
				OnVerbose($"Redirect rule {_rewriteRuleName} has incorrect or missing action status code.  Expected \"{_statusCode:D}\".");
				return false;
			}

			// The comparison is ordinal and case-sensitive, and when the expected reason is null a
			// missing attribute counts as a match, because ?.Value also yields null.
			if (actionElement.Attribute(RewriteRuleActionStatusReason)?.Value != _statusReason)
			{
				OnVerbose($"Redirect rule {_rewriteRuleName} has incorrect or missing status reason.  Expected \"{_statusReason}\".");
				return false;
			}

			if (actionElement.Attribute(RewriteRuleActionStatusDescription)?.Value != _statusDescription)
			{
				OnVerbose($"Redirect rule {_rewriteRuleName} has incorrect or missing status description.  Expected \"{_statusDescription}\".");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Only logs the intended values; the XML is not touched here.
		/// </summary>
		public void LogSettingConfiguration()
		{
			OnVerbose($"Configuring redirect rule {_rewriteRuleName} to match \"{_rewriteRuleMatchUrl}\" and to return status code {_statusCode:D} with reason \"{_statusReason}\" and description \"{_statusDescription}\".");
		}

		public void ConfigureRuleAction(XElement actionElement)
		{
			if (actionElement == null)
			{
				throw new ArgumentNullException(nameof(actionElement));
			}

			// SetAttributeValue with a null value removes the attribute, so a null reason or
			// description leaves it absent, which IsActionElementConfigured then accepts.
			actionElement.SetAttributeValue("type", RewriteRuleActionType);
			actionElement.SetAttributeValue(RewriteRuleActionStatusCodeAttr, ((int)_statusCode).ToString("D"));
			actionElement.SetAttributeValue(RewriteRuleActionStatusReason, _statusReason);
			actionElement.SetAttributeValue(RewriteRuleActionStatusDescription, _statusDescription);
		}

		#endregion
	}
}
