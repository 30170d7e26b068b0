/*
 * Builds knowledge-base warning data for a configuration inconsistency. The settings for
 * standalone browser login and OAuth2 authorization were requested separately, but the package
 * version cannot apply them independently, so both will be disabled.
 */
using System;
using Epic.Release.Diagnostics;

namespace DorroRio.Shell.Deployment.KnowledgebaseEx
{
	internal class HSWebCfgBlockDirectLoginNandOAuth2WarningData : KnowledgebaseErrorData
	{
		private const string DenyAccessVerb = "deny";
		private const string AllowAccessVerb = "allow";

		public HSWebCfgBlockDirectLoginNandOAuth2WarningData(HyperspaceWebConfigurationSettingCalculator target)
			: base(new ApplicationException(GetExceptionMessage(target)),
				"25067", // kbNumber
				"HSWebCfgBlockDirectLoginNandOAuth2", // telemetryTag
				ErrorDataType.ConfigurationInconsistency, // errorDataType
				target)
		{
		}

		/// <summary>
		/// Runs inside the base-constructor call, so this null check is what rejects a null target
		/// before the base constructor receives it.
		/// </summary>
		private static string GetExceptionMessage(HyperspaceWebConfigurationSettingCalculator target)
		{
			if (target == null)
			{
				throw new ArgumentNullException(nameof(target));
			}

			// Each flag maps to "deny" when true and "allow" when false. For example, true and
			// false give "deny browser login and allow OAuth2 authorization".
			string standaloneLoginVerb = target.Parameters.DenyStandaloneLoginAccess ? DenyAccessVerb : AllowAccessVerb;
			string oauthAuthorizationVerb = target.Parameters.DenyOAuth2Authorization ? DenyAccessVerb : AllowAccessVerb;

			return $"It was requested that the application {standaloneLoginVerb} browser login and {oauthAuthorizationVerb} OAuth2 authorization, but the version of the package does not support disabling these types of access independently. Both of these types of access will be disabled.";
		}
	}
}
