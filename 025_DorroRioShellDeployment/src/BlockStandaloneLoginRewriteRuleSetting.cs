/*
 * Defines a URL Rewrite rule that answers 403 Forbidden, with the reason and description below,
 * for requests to the listed login service methods.
 */
using System.Net;
using Epic.Release.Administration.Web;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Url re-write module 2.0 rule to deny access to standalone login page for web request
    /// </summary>
    internal class BlockStandaloneLoginRewriteRuleSetting : UrlRewriteModule2CustomRuleSetting
    {
        /// <summary>
        /// Same name as the rule that AllowStandaloneLoginRewriteRuleSetting removes, so that
        /// setting undoes this one.
        /// </summary>
        private const string RuleName = "DenyStandaloneLoginMethodsRule";

        /// <summary>
        /// Anchored at both ends and with the dot escaped, so only these exact method paths match.
        /// </summary>
        private const string StandaloneLoginMethodsRuleUrlRegex = "^Login/Services/LoginService\\.svc/(AttemptAuthentication|AttemptAuthenticationEncryptedPayload|AuthenticateForgotQBA|ResetPasswordForgotQBA|LoginUserUsingTokens|LoadForgotQBAQuestions|ProcessUnauthenticatedMessage|Send2FAPushNotificationToUser)$";

        private const string StandaloneLoginForbiddenReason = "Direct login to Hyperspace is disabled.";
        private const string StandaloneLoginForbiddenDescription = "The method invoked has been disabled on this instance.";
        
        /// <inheritdoc />
        public BlockStandaloneLoginRewriteRuleSetting() : base(RuleName, StandaloneLoginMethodsRuleUrlRegex, HttpStatusCode.Forbidden, StandaloneLoginForbiddenReason, StandaloneLoginForbiddenDescription)
        {
        }
    }
}
