using Epic.Release.Administration.Web;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Removes Url re-write module 2.0 rule to deny access to standalone login page for web request
    /// </summary>
    internal class AllowStandaloneLoginRewriteRuleSetting : UrlRewriteModule2RemoveRuleSetting
    {
        /// <summary>
        /// This must match the name in BlockStandaloneLoginRewriteRuleSetting, because removal
        /// targets the rule by name.
        /// </summary>
        private const string RuleName = "DenyStandaloneLoginMethodsRule";

        /// <inheritdoc />
        public AllowStandaloneLoginRewriteRuleSetting() : base(RuleName)
        {
        }
    }
}
