using System;
using Epic.Release.Diagnostics;

namespace DorroRio.Shell.Deployment.KnowledgebaseEx
{
    /// <summary>
    /// Warning data about the lack of ability to independently enable or disable browser login and OAuth2.
    /// </summary>
    internal class HSWebCfgBlockDirectLoginNandOAuth2WarningData : KnowledgebaseErrorData
    {
        // Verb describing what the package author wants to do
        private const string DenyAccessVerb = "deny";
        /// <summary>
        /// These verbs are placed into the warning text, one for each type of access.
        /// </summary>
        private const string AllowAccessVerb = "allow";

        /// <summary>
        /// Constructor
        /// </summary>
        public HSWebCfgBlockDirectLoginNandOAuth2WarningData(HyperspaceWebConfigurationSettingCalculator target) :
            base(new ApplicationException(GetExceptionMessage(target)), "25067", "HSWebCfgBlockDirectLoginNandOAuth2", ErrorDataType.Warning, target)
        {
        }
  
        /// <summary>
        /// Creates the inner exception object anticipating possible variables in the message when it is retrieved and formatted
        /// </summary>
        private static string GetExceptionMessage(HyperspaceWebConfigurationSettingCalculator target)
        {
            // The null check sits here because this helper runs inside the base-constructor call,
            // before the constructor body.
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            // Each flag picks its own verb, yet the message always ends by saying both are
            // disabled. For example, true and false give "deny browser login and allow OAuth2
            // authorization".
            var denyBrowserVerb = target.Parameters.DenyStandaloneLoginAccess ? DenyAccessVerb : AllowAccessVerb;
            var denyOAuth2Verb = target.Parameters.DenyOAuth2Authorization ? DenyAccessVerb : AllowAccessVerb;

            return $"It was requested that the application {denyBrowserVerb} browser login and {denyOAuth2Verb} OAuth2 authorization, but the version of the package does not support disabling these types of access independently. Both of these types of access will be disabled.";
        }        
    }
}
