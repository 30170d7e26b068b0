/*
 * Web.config app setting that stores a boolean login flag under the key held in
 * AllowHyperspaceWebLoginSettingName.
 */
using Epic.Release.Administration.Web;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Configuration element to allow Hyperspace web login.
    /// </summary>
    internal class AllowHyperspaceWebLoginSetting<T>:WebConfigurationAppSetting<T> where T:IXmlConfigurationDocument
    {
        public const string AllowHyperspaceWebLoginSettingName = "AllowHyperspaceWebLogin";

        /// <summary>
        /// bool.ToString gives "True" or "False"; lowercasing stores "true" or "false".
        /// </summary>
        public AllowHyperspaceWebLoginSetting(bool settingToStore) : base(AllowHyperspaceWebLoginSettingName, settingToStore.ToString().ToLowerInvariant())
        {
        }
    }
}
