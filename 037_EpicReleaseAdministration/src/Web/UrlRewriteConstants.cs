/*
 * Names the XPath, elements and attributes used to read and write IIS URL Rewrite rules in a web
 * configuration document.
 */
namespace Epic.Release.Administration.Web
{
    public static class UrlRewriteConstants
    {
        /// <summary>
        /// Rule elements sit under this rules element, each with match, action and optional
        /// conditions children.
        /// </summary>
        public const string RewriteRuleSection = @"configuration/system.webServer/rewrite/rules";
        public const string RulesElementName = "rules";
        public const string RewriteRuleElement = "rule";
        public const string RewriteRuleNameAttr = "name";
        public const string RewriteRuleMatchElement = "match";
        public const string RewriteRuleMatchUrlAttr = "url";
        public const string RewriteRuleActionElement = "action";
        public const string RewriteRuleActionTypeAttr = "type";
        /// <summary>
        /// The two values used here for an action's type: Redirect sends the client to a new URL,
        /// while Rewrite serves another URL on the server.
        /// </summary>
        public const string RewriteRuleActionTypeRedirect = "Redirect";
        public const string RewriteRuleActionTypeRewrite = "Rewrite";
        public const string RewriteRuleActionUrlAttr = "url";
        public const string RewriteRuleConditionsElement = @"conditions";
        /// <summary>
        /// Each condition is an add element that carries input and pattern attributes.
        /// </summary>
        public const string RewriteRuleConditionAddElement = "add";
        public const string RewriteRuleConditionInputAttr = "input";
        public const string RewriteRuleConditionPatternAttr = "pattern";
    }
}
