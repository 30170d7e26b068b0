/*
 * Builds IIS URL Rewrite rule setters that send requests arriving at a redirector application on
 * to the web application at iisApplicationPath, plus rules that forward the load balancer health
 * check path. Each setter pairs a rule name and match pattern with an action provider and a
 * condition provider. HTTPS and HTTP variants share the match pattern and differ by a _HTTP name
 * suffix, a localhost scheme and an HTTPS ON or OFF condition. Targets use {r:N} back-references,
 * so group numbering in each pattern must line up with its target.
 * HyperspaceWebRedirectorStatusChecker compares the load balancer setters, including the
 * alternative shapes, against installed rules.
 */
using Epic.Release.Administration.Web;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Provides methods required for the creation of HyperspaceWebRedirector related rewrite rules.
    /// </summary>
    /// <remarks>
    /// Creates UrlRewriteRuleSetter object in the specified website, application path and redirection target.
    /// Also, it provides the method for the creation of load balancer health check rewrite rule.
    /// </remarks>
    public class HyperspaceWebRedirectorRuleFactory : IHyperspaceWebRedirectorRuleFactory
    {
        /// <summary>
        /// Patterns for the HTTPS condition: ON selects the HTTPS variant of a rule, OFF the plain
        /// HTTP one.
        /// </summary>
        private const string OnConditionPattern = "ON";
        private const string OffConditionPattern = "OFF";

        /// <inheritdoc/>
        public IUrlRewriteRuleSetter GetCustomRuleSetter(string customizedRedirectorName, string iisApplicationPath)
        {
            // A null or empty name means the redirector sits at the site root and gets the fixed
            // root rule name.
            var ruleName = string.IsNullOrEmpty(customizedRedirectorName) ? HyperspaceWebRedirectorConstants.CustomRootRewriteRuleName : customizedRedirectorName;
            // Both branches put the redirected path in group 2. In the root form the extra outer
            // parentheses make group 1 the whole match, so RewritePattern's own group becomes
            // group 2; in the named form "(/" opens group 1. For name "Hsw" and request
            // "Hsw/t0123abcd", group 1 is "/t0123abcd" and group 2 is "t0123abcd". Regex.Escape
            // keeps characters in the name literal.
            var matchUrl = string.IsNullOrEmpty(customizedRedirectorName) ? @"(" + HyperspaceWebRedirectorConstants.RewriteRuleMatchUrl + @")" : "^" + Regex.Escape(customizedRedirectorName) + @"(/" + HyperspaceWebRedirectorConstants.RewritePattern + @"){0,1}$";
            var targetUrl = HyperspaceWebRedirectorConstants.HttpsAbsoluteUrlHostPrefix + iisApplicationPath + @"/{r:2}";
        
            // With no condition the rule fires for HTTP and HTTPS requests alike, and the target
            // is always https.
            var conditionProvider = new NoOpUrlRewriteRuleConditionProvider();
            // Found is the 302 temporary redirect type.
            var actionProvider = new UrlRewriteRedirectorRuleActionProvider(ruleName, matchUrl, targetUrl, UrlRewriteModule2RedirectType.Found);
            return new UrlRewriteRuleSetter(ruleName, matchUrl, actionProvider, conditionProvider);
        }

        /// <inheritdoc/>
        public IUrlRewriteRuleSetter GetCustomLoadBalancerHttpsRuleSetter(string customizedRedirectorName, string iisApplicationPath)
        {
            return GetCustomLoadBalancerRuleSetter(customizedRedirectorName, iisApplicationPath, string.Empty, HyperspaceWebRedirectorConstants.HttpsLocalhostUrlHostPrefix, OnConditionPattern);
        }
        
        /// <inheritdoc/>
        public IUrlRewriteRuleSetter GetCustomLoadBalancerHttpRuleSetter(string customizedRedirectorName, string iisApplicationPath)
        {
            return GetCustomLoadBalancerRuleSetter(customizedRedirectorName, iisApplicationPath, HyperspaceWebRedirectorConstants.HttpRuleNameSuffix, HyperspaceWebRedirectorConstants.HttpLocalhostUrlHostPrefix, OffConditionPattern);
        }

        /// <summary>
        /// Shared by the HTTPS and HTTP custom load balancer setters; only the name suffix, host
        /// prefix and condition differ.
        /// </summary>
        private static IUrlRewriteRuleSetter GetCustomLoadBalancerRuleSetter(string customizedRedirectorName, string iisApplicationPath, string ruleNameSuffix, string urlHostPrefix, string conditionPattern)
        {
            // The root form gives "LoadBalancer_Root" and a name "Hsw" gives "Hsw_LoadBalancer";
            // the HTTP variant appends "_HTTP", as in "Hsw_LoadBalancer_HTTP".
            var ruleName = string.IsNullOrEmpty(customizedRedirectorName) ? HyperspaceWebRedirectorConstants.LoadBalancerCustomRootRewriteRuleName + ruleNameSuffix : customizedRedirectorName + @"_" + HyperspaceWebRedirectorConstants.LoadBalancerRewriteRuleName + ruleNameSuffix;
            // As in GetCustomRuleSetter, group 2 holds the handler path in both forms: for
            // "Hsw/health/healthHandler.ashx", group 1 is "/health/healthHandler.ashx" and group 2
            // drops the leading slash.
            var matchUrl = string.IsNullOrEmpty(customizedRedirectorName) ? @"(" + HyperspaceWebRedirectorConstants.LoadBalancerMatchUrl + @")" : "^" + Regex.Escape(customizedRedirectorName) + @"(/" + HyperspaceWebRedirectorConstants.LoadBalancerMatchPattern + @")$";
            var targetUrl = urlHostPrefix + iisApplicationPath + @"/{r:2}";

            IRewriteRuleConditionDefinition condition = new HttpsRewriteRuleConditionDefinition(conditionPattern);
            IUrlRewriteRuleConditionProvider conditionProvider = new RewriteRuleConditionProvider(condition);

            return new UrlRewriteRuleSetter(ruleName, matchUrl, new UrlRewriteRuleActionProvider(ruleName, matchUrl, targetUrl), conditionProvider);
        }

        /// <inheritdoc/>
        public IUrlRewriteRuleSetter GetVersionIndependentToRedirectorHttpsRuleSetter(string monikerApplicationName, string iisApplicationPath)
        {
            return GetVersionIndependentToRedirectorRuleSetter(monikerApplicationName, iisApplicationPath, string.Empty, HyperspaceWebRedirectorConstants.HttpsLocalhostUrlHostPrefix, OnConditionPattern);
        }

        /// <inheritdoc/>
        public IUrlRewriteRuleSetter GetVersionIndependentToRedirectorHttpRuleSetter(string monikerApplicationName, string iisApplicationPath)
        {
            return GetVersionIndependentToRedirectorRuleSetter(monikerApplicationName, iisApplicationPath, HyperspaceWebRedirectorConstants.HttpRuleNameSuffix, HyperspaceWebRedirectorConstants.HttpLocalhostUrlHostPrefix, OffConditionPattern);
        }

        /// <summary>
        /// Sends every path under the moniker on to the application path, in HTTPS or HTTP form.
        /// </summary>
        private static IUrlRewriteRuleSetter GetVersionIndependentToRedirectorRuleSetter(string monikerApplicationName, string iisApplicationPath, string ruleNameSuffix, string urlHostPrefix, string conditionPattern)
        {
            // For moniker "HSWeb" and the HTTP variant, the name is
            // "HSWebVIToRedirector_HSWeb_HTTP".
            var ruleName = @"HSWebVIToRedirector_" + monikerApplicationName + ruleNameSuffix;
            // Group 1 captures everything after the moniker's slash, and {r:1} appends it to the
            // target.
            var matchUrl = @"^" + monikerApplicationName + @"/(.*)$";
            var targetUrl = urlHostPrefix + iisApplicationPath + @"/{r:1}";

            IRewriteRuleConditionDefinition condition = new HttpsRewriteRuleConditionDefinition(conditionPattern);
            IUrlRewriteRuleConditionProvider conditionProvider = new RewriteRuleConditionProvider(condition);

            return new UrlRewriteRuleSetter(ruleName, matchUrl, new UrlRewriteRuleActionProvider(ruleName, matchUrl, targetUrl), conditionProvider);
        }

        /// <inheritdoc/>
        public IUrlRewriteRuleSetter GetRedirectorRuleSetter(string iisApplicationPath, string redirectorTarget)
        {
            string targetUrl = HyperspaceWebRedirectorConstants.HttpsAbsoluteUrlHostPrefix + iisApplicationPath + @"/" + redirectorTarget + @"/{r:0}";
            string matchUrl = HyperspaceWebRedirectorConstants.RewriteRuleMatchUrl;

            var conditionProvider = new NoOpUrlRewriteRuleConditionProvider();
            var actionProvider = new UrlRewriteRedirectorRuleActionProvider(HyperspaceWebRedirectorConstants.RewriteRuleName, matchUrl, targetUrl, UrlRewriteModule2RedirectType.Found);
            return new UrlRewriteRuleSetter(HyperspaceWebRedirectorConstants.RewriteRuleName, matchUrl, actionProvider, conditionProvider);
        }
        
        /// <inheritdoc/>
        public IUrlRewriteRuleSetter GetLoadBalancerHttpsRuleSetter(string iisApplicationPath, string redirectorTarget)
        {
            // HTTPS and HTTP variants share LoadBalancerMatchUrl and differ only in name suffix,
            // localhost scheme and condition.
            return GetLoadBalancerRuleSetter(iisApplicationPath, redirectorTarget, string.Empty, HyperspaceWebRedirectorConstants.HttpsLocalhostUrlHostPrefix, OnConditionPattern, HyperspaceWebRedirectorConstants.LoadBalancerMatchUrl);
        }

        /// <inheritdoc/>
        public IUrlRewriteRuleSetter GetLoadBalancerHttpRuleSetter(string iisApplicationPath, string redirectorTarget)
        {
            return GetLoadBalancerRuleSetter(iisApplicationPath, redirectorTarget, HyperspaceWebRedirectorConstants.HttpRuleNameSuffix, HyperspaceWebRedirectorConstants.HttpLocalhostUrlHostPrefix, OffConditionPattern, HyperspaceWebRedirectorConstants.LoadBalancerMatchUrl);
        }
        
        /// <inheritdoc/>
        public IEnumerable<IUrlRewriteRuleSetter> GetOlderVersionLoadBalancerRuleSetters(string iisApplicationPath, string redirectorTarget)
        {
            // Setters are produced lazily by yield, each only when enumeration reaches it; all
            // four share this target suffix.
            string targetUrlSuffix = iisApplicationPath + @"/" + redirectorTarget + @"/{r:0}";
            // Unlike LoadBalancerMatchUrl, the handler path here is not passed through
            // Regex.Escape, so this pattern text keeps an unescaped dot and differs from the one
            // in the current rules.
            string may25MatchUrl = @"^(" + HyperspaceWebRedirectorConstants.LoadBalancerHandlerPath + @")$";
            
            // May 25 https:
            string may25HttpsTargetUrl = HyperspaceWebRedirectorConstants.HttpsAbsoluteUrlHostPrefix + targetUrlSuffix;
            // Host taken from {HTTP_HOST}, with no condition.
            yield return new UrlRewriteRuleSetter(HyperspaceWebRedirectorConstants.LoadBalancerRewriteRuleName, may25MatchUrl, new UrlRewriteRuleActionProvider(HyperspaceWebRedirectorConstants.LoadBalancerRewriteRuleName, may25MatchUrl, may25HttpsTargetUrl), new NoOpUrlRewriteRuleConditionProvider());

            // Aug 25 https:
            string aug25HttpsTargetUrl = HyperspaceWebRedirectorConstants.HttpsLocalhostUrlHostPrefix + targetUrlSuffix;
            // Localhost target with no condition; the next setter is the same apart from the HTTPS
            // ON condition.
            yield return new UrlRewriteRuleSetter(HyperspaceWebRedirectorConstants.LoadBalancerRewriteRuleName, may25MatchUrl, new UrlRewriteRuleActionProvider(HyperspaceWebRedirectorConstants.LoadBalancerRewriteRuleName, may25MatchUrl, aug25HttpsTargetUrl), new NoOpUrlRewriteRuleConditionProvider());
            yield return new UrlRewriteRuleSetter(HyperspaceWebRedirectorConstants.LoadBalancerRewriteRuleName, may25MatchUrl, new UrlRewriteRuleActionProvider(HyperspaceWebRedirectorConstants.LoadBalancerRewriteRuleName, may25MatchUrl, aug25HttpsTargetUrl), new RewriteRuleConditionProvider(new HttpsRewriteRuleConditionDefinition(OnConditionPattern)));

            // Aug 25 http:
            string aug25HttpTargetUrl = HyperspaceWebRedirectorConstants.HttpLocalhostUrlHostPrefix + targetUrlSuffix;
            // The only one of the four with the _HTTP suffix, limited to plain HTTP by the OFF
            // condition.
            yield return new UrlRewriteRuleSetter(HyperspaceWebRedirectorConstants.LoadBalancerRewriteRuleName + HyperspaceWebRedirectorConstants.HttpRuleNameSuffix, may25MatchUrl, new UrlRewriteRuleActionProvider(HyperspaceWebRedirectorConstants.LoadBalancerRewriteRuleName + HyperspaceWebRedirectorConstants.HttpRuleNameSuffix, may25MatchUrl, aug25HttpTargetUrl), new RewriteRuleConditionProvider(new HttpsRewriteRuleConditionDefinition(OffConditionPattern)));
        }

        /// <summary>
        /// Shared by GetLoadBalancerHttpsRuleSetter and GetLoadBalancerHttpRuleSetter, which both
        /// pass LoadBalancerMatchUrl as the match URL.
        /// </summary>
        private static IUrlRewriteRuleSetter GetLoadBalancerRuleSetter(string iisApplicationPath, string redirectorTarget, string ruleNameSuffix, string urlHostPrefix, string conditionPattern, string loadBalancerMatchUrl)
        {
            string targetUrl = urlHostPrefix + iisApplicationPath + @"/" + redirectorTarget + @"/{r:0}";

            IRewriteRuleConditionDefinition condition = new HttpsRewriteRuleConditionDefinition(conditionPattern);
            IUrlRewriteRuleConditionProvider conditionProvider = new RewriteRuleConditionProvider(condition);

            // No redirector name is included, so the HTTPS rule is "LoadBalancer" and the HTTP
            // rule is "LoadBalancer_HTTP".
            var ruleName = HyperspaceWebRedirectorConstants.LoadBalancerRewriteRuleName + ruleNameSuffix;
            return new UrlRewriteRuleSetter(ruleName, loadBalancerMatchUrl, new UrlRewriteRuleActionProvider(ruleName, loadBalancerMatchUrl, targetUrl), conditionProvider);
        }
    }
}
