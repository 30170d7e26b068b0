using Epic.Release.Administration.Web;
using System;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Encapsulates the <c>AllowOAuth2Authorization</c> application setting
    /// </summary>
    internal class AllowOAuth2AuthorizationSetting : WebConfigurationAppSetting
    {
        /// <summary>
        /// Name of the config setting
        /// </summary>
        private const string AllowOAuth2SettingName = "AllowOAuth2Authorization";

        /// <summary>
        /// Instantiate a new instance of <see cref="AllowOAuth2AuthorizationSetting"/>
        /// </summary>
        /// <param name="settingToStore">Setting value to store</param>
        public AllowOAuth2AuthorizationSetting(bool settingToStore) : base(AllowOAuth2SettingName, settingToStore.ToString().ToLowerInvariant()) { }
    }
}
