using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Interface for matching URL paths with specified rewrite rules
    /// </summary>
    public interface IRewriteRulePathMatcher
    {
        /// <summary>
        /// Determines if the given rule definition matches the site area within the site
        /// </summary>
        /// <param name="input">The input to determine if the path matches</param>
        /// <returns>True if the site area matches a certain rewrite rule, false otherwise</returns>
        bool RuleMatchesPath(RewriteRulePathMatchInput input);
    }
}
