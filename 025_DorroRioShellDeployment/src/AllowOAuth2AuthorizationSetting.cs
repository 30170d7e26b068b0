/*
 * Web.config app setting that stores a boolean OAuth2 flag under the key held in
 * AllowOAuth2SettingName.
 */
using Epic.Release.Administration.Web;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Configuration element to allow OAuth2 login.
    /// </summary>
    internal class AllowOAuth2AuthorizationSetting<T> : WebConfigurationAppSetting<T> where T : IXmlConfigurationDocument
    {
        public const string AllowOAuth2SettingName = "AllowOAuth2Authorization";

        /// <summary>
        /// The flag is stored lowercased, as "true" or "false".
        /// </summary>
        public AllowOAuth2AuthorizationSetting(bool settingToStore) : base(AllowOAuth2SettingName, settingToStore.ToString().ToLowerInvariant())
        {
        }
    }
}
