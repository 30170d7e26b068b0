using Epic.Release.Administration.Web;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Configuration element to store the ECF environment identifier.
    /// </summary>
    internal class NetCoreEcfEnvironmentIdSetting : WebConfigurationAppSetting<IXmlConfigurationDocument>
    {
        private const string EcfEnvironmentIdSettingName = "EcfEnvironmentId";

        /// <summary>
        /// The identifier is stored verbatim under EcfEnvironmentId, with no validation here.
        /// </summary>
        public NetCoreEcfEnvironmentIdSetting(string settingToStore) : base(EcfEnvironmentIdSettingName, settingToStore)
        {
        }
    }
}
