/*
 * Rule setting whose action redirects to a target URL, built by passing a
 * UrlRewriteRedirectorRuleActionProvider with the same name and match URL to
 * UrlRewriteRuleSetting.
 */
#region Using Directives

using Epic.Release.Diagnostics;

#endregion

namespace Epic.Release.Administration.Web
{
	public class UrlRewriteModule2RedirectorSetting : UrlRewriteRuleSetting
	{
		public UrlRewriteModule2RedirectorSetting(string rewriteRuleName, string rewriteRuleMatchUrl, string rewriteRuleTargetUrl, UrlRewriteModule2RedirectType rewriteRuleActionRedirectType)
			: base(rewriteRuleName, rewriteRuleMatchUrl, new UrlRewriteRedirectorRuleActionProvider(rewriteRuleName, rewriteRuleMatchUrl, rewriteRuleTargetUrl, rewriteRuleActionRedirectType))
		{
		}
	}
}
