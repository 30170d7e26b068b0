/*
 * Web.config app setting that stores a boolean under the key DisableSubDirConfig.
 */
using Epic.Release.Administration.Web;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Configuration element to disable sub-directory configuration.
    /// </summary>
    internal class NetCoreDisableSubDirConfigSetting : WebConfigurationAppSetting<IXmlConfigurationDocument>
    {
        private const string DisableSubDirConfigSettingName = "DisableSubDirConfig";

        /// <summary>
        /// The flag is stored lowercased, as "true" or "false".
        /// </summary>
        public NetCoreDisableSubDirConfigSetting(bool settingToStore) : base(DisableSubDirConfigSettingName, settingToStore.ToString().ToLowerInvariant())
        {

        }
    }
}
