using System.Text.RegularExpressions;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Provides commonly used defaults and related constants for the HyperspaceWebRedirector.
    /// </summary>
    /// <remarks>
    ///  These settings derive from Hyperspace Framework Web Redirectors v5.3,
    ///  SourceHtml@/Epic.Loaders/VS/VS6.0+/HyperspaceWebRedirector/HswRedirector/web.config@419ce66292b6cb7ad607ec52681b5983e753b41b,
    ///  SourceHtml@/Epic.Loaders/VS2010+/HyperspaceWebRedirector/HswRedirector/rewriteRules.config
    /// </remarks>
    internal static class HyperspaceWebRedirectorConstants
    {
        /// <summary>
        /// Hyperspace Web Redirector WebApp/Redirector path
        /// </summary>
        public const string RedirectorRelativePath = "Redirector";

        /// <summary>
        /// Root virtual directory of a web application.
        /// </summary>
        public const string RootVirtualDirectory = "/";

        /// <summary>
        /// The redirector's rewrite rules file name.
        /// </summary>
        public const string RewriteRuleFileName = @"rewriteRules.config";

        /// <summary>
        /// The name of the rule that performs the url re-writing for re-directing the Hyperspace Web Redirector requests to the Hyperspace Web.
        /// </summary>
        /// <remarks>
        /// The value is "HswRedirector" to overwrite the previously installed rule in Hyperspace Web Redirector web.config.
        /// </remarks>
        public const string RewriteRuleName = "HswRedirector";

        /// <summary>
        /// The name of the rule that performs the rewriting of the url for the root directory re-directing to the Hyperspace Web.
        /// </summary>
        public const string CustomRootRewriteRuleName = "HSWebRedirector";

        /// <summary>
        /// A regex string pattern that specifies the allowed values in request url path.
        /// </summary>
        /// <remarks>
        /// This value is same as the rewriteRules.config
        /// </remarks>
        public const string RewritePattern = @"(t[0-9a-fA-F]{8}(/(a/.*)?)?|a/.*){0,1}";

        /// <summary>
        /// A regex string pattern specifies the url is a match for re-directing to the Hyperspace Web.
        /// </summary>
        public const string RewriteRuleMatchUrl = @"^" + HyperspaceWebRedirectorConstants.RewritePattern + @"$";
        
        /// <summary>
        /// The name of the rule that performs the url re-writing for retaining the url for the load balancer health check.
        /// </summary>
        public const string LoadBalancerRewriteRuleName = @"LoadBalancer";

        /// <summary>
        /// The name of the rule that performs the rewriting of the url to retain the load balancer health check.
        /// </summary>
        public const string LoadBalancerCustomRootRewriteRuleName = @"LoadBalancer_Root";

        /// <summary>
        /// The file path for load balancer health check
        /// </summary>
        public const string LoadBalancerHandlerPath = @"health/healthHandler.ashx";

        /// <summary>
        /// The suffix used for the support of http redirectors.
        /// </summary>
        public const string HttpRuleNameSuffix = @"_HTTP";

        /// <summary>
        /// The prefix used in the redirect url for the redirector web application, suitable for when HTTPS is required.
        /// </summary>
        public const string HttpsAbsoluteUrlHostPrefix = @"https://{HTTP_HOST}";

        /// <summary>
        /// The prefix used in the redirect url for the redirector web application, suitable for when HTTPS is required.
        /// </summary>
        public const string HttpsLocalhostUrlHostPrefix = @"https://localhost";

        /// <summary>
        /// The prefix used in the redirect url for the redirector web application, suitable for when HTTP is required.
        /// </summary>
        public const string HttpLocalhostUrlHostPrefix = @"http://localhost";

        /// <summary>
        /// A regex specifying the value for load balancer health check path as a rewrite rule match pattern.
        /// </summary>
        public static readonly string LoadBalancerMatchPattern = @"(" + Regex.Escape(LoadBalancerHandlerPath) + @")";

        /// <summary>
        /// A regex specifying the value for load balancer health check path as a complete match url match pattern.
        /// </summary>
        public static readonly string LoadBalancerMatchUrl = @"^" + LoadBalancerMatchPattern + @"$";
    }
}
