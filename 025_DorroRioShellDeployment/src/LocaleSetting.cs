using Epic.Release.Administration.Web;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Configuration element to set the default culture.
    /// </summary>
    internal class LocaleSetting : WebConfigurationAppSetting<IXmlConfigurationDocument>
    {
        public const string LocaleSettingName = "DefaultCulture";

        /// <summary>
        /// The culture string is stored verbatim under DefaultCulture, with no validation here.
        /// </summary>
        public LocaleSetting(string settingToStore) : base(LocaleSettingName, settingToStore)
        {
        }
    }
}
