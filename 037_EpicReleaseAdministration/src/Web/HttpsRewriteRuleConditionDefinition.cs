/*
 * Rewrite rule condition that tests the {HTTPS} server variable against a pattern supplied by the
 * caller, using "HTTPS" as its log label; the pattern must not be null.
 */
using System;

namespace Epic.Release.Administration.Web
{
    public class HttpsRewriteRuleConditionDefinition : IRewriteRuleConditionDefinition
    {
        public HttpsRewriteRuleConditionDefinition(string expectedPattern)
        {
            ExpectedPattern = expectedPattern ?? throw new ArgumentNullException("expectedPattern");
        }

        public string InputVariable
        {
            get { return "{HTTPS}"; }
        }

        public string ExpectedPattern { get; }

        public string LogDescription
        {
            get { return "HTTPS"; }
        }
    }
}
