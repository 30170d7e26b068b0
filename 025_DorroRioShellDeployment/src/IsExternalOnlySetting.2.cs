using Epic.Release.Administration.Web;
using System;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Encapsulates the <c>IsExternalOnly</c> application setting
    /// </summary>
    internal class IsExternalOnlySetting : WebConfigurationAppSetting
    {
        /// <summary>
        /// Name of the config setting
        /// </summary>
        private const string IsExternalOnlySettingName = "IsExternalOnly";

        /// <summary>
        /// Instantiate a new instance of <see cref="IsExternalOnlySetting"/>
        /// </summary>
        /// <param name="settingToStore">Setting value to store</param>
        public IsExternalOnlySetting(bool settingToStore) : base(IsExternalOnlySettingName, settingToStore.ToString().ToLowerInvariant()) { }
    }
}
