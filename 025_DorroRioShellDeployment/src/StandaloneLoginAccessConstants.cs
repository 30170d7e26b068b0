/*
 * Shared names, the authorization XPath and the minimum versions that gate the login-access
 * settings. The calculator's skip messages quote the Minimum* values to explain why a request was
 * ignored.
 */
namespace DorroRio.Shell.Deployment {
    using System.Collections.Generic;
    using Epic.Release.Versioning;

    internal static class StandaloneLoginAccessConstants
    {
        public const string AllowElementName = "allow";
        public const string AuthorizationXPath = "/configuration/location[@path='Default.aspx']/system.web/authorization";
        /// <summary>
        /// Built from AuthorizationXPath, so it selects the allow entries under the Default.aspx
        /// authorization section.
        /// </summary>
        public const string AllowXPath = AuthorizationXPath + "/allow";
        public const string UsersAttributeName = "users";
        public const string StandaloneLoginMethodsRuleName = "DenyStandaloneLoginMethodsRule";
        public const MajorVersion MinimumStandaloneVersion = MajorVersion.Epic2018;
        public const MajorVersion MinimumExternalOnlyVersion = MajorVersion.EpicMay2022;
        public const MajorVersion MinimumOAuth2MajorVersion = MajorVersion.EpicMay2021;
        public const MajorVersion MinimumLoginAccessSettingsVersion = MajorVersion.EpicFebruary2022;
        public const MajorVersion MinimumLoginAccessSettingsInKuiperVersion = MajorVersion.EpicMay2022;
        public const MajorVersion MinimumPerimeterServerVersion = MajorVersion.EpicFebruary2024;

        public static readonly IReadOnlyList<string> LoginAccessSettingsUpdateNames = new[] { "C9903842", "C9806936", "C9709437", "C9611740"};
    }
}
