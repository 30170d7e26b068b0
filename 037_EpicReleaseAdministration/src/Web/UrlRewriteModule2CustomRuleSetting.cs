/*
 * Rule setting whose action returns a fixed HTTP status, built by passing a
 * UrlRewriteCustomRuleActionProvider with the same name and match URL to UrlRewriteRuleSetting.
 */
#region Using Directives

using Epic.Release.Diagnostics;
using System.Net;

#endregion

namespace Epic.Release.Administration.Web
{
	public class UrlRewriteModule2CustomRuleSetting : UrlRewriteRuleSetting
	{
		public UrlRewriteModule2CustomRuleSetting(string rewriteRuleName, string rewriteRuleMatchUrl, HttpStatusCode statusCode, string statusReason, string statusDescription)
			: base(rewriteRuleName, rewriteRuleMatchUrl, new UrlRewriteCustomRuleActionProvider(rewriteRuleName, rewriteRuleMatchUrl, statusCode, statusReason, statusDescription))
		{
		}
	}
}
