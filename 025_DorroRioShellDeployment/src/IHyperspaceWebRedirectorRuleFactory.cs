/*
 * Produces URL rewrite rule setters for each redirect kind. Most come in HTTPS/HTTP pairs. The
 * custom and version-independent methods take a name first and the IIS path second, while the rest
 * take the IIS path first, so callers must mind argument order.
 */
using Epic.Release.Administration.Web;

namespace DorroRio.Shell.Deployment
{
    public interface IHyperspaceWebRedirectorRuleFactory
    {
        IUrlRewriteRuleSetter GetCustomRuleSetter(string customizedRedirectorName, string iisApplicationPath);
        IUrlRewriteRuleSetter GetCustomLoadBalancerHttpsRuleSetter(string customizedRedirectorName, string iisApplicationPath);
        IUrlRewriteRuleSetter GetCustomLoadBalancerHttpRuleSetter(string customizedRedirectorName, string iisApplicationPath);
        
        IUrlRewriteRuleSetter GetVersionIndependentToRedirectorHttpsRuleSetter(string monikerApplicationName, string iisApplicationPath);
        IUrlRewriteRuleSetter GetVersionIndependentToRedirectorHttpRuleSetter(string monikerApplicationName, string iisApplicationPath);
        IUrlRewriteRuleSetter GetRedirectorRuleSetter(string iisApplicationPath, string redirectorTarget);
        IUrlRewriteRuleSetter GetLoadBalancerHttpsRuleSetter(string iisApplicationPath, string redirectorTarget);
        IUrlRewriteRuleSetter GetLoadBalancerHttpRuleSetter(string iisApplicationPath, string redirectorTarget);
        
        /// <summary>
        /// Returns a sequence rather than a single setter.
        /// </summary>
        System.Collections.Generic.IEnumerable<IUrlRewriteRuleSetter> GetOlderVersionLoadBalancerRuleSetters(string iisApplicationPath, string redirectorTarget);
    }
}
