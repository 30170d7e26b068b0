using Epic.Release.Administration.Web;
using System;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Encapsulates the <c>AllowHyperspaceWebLogin</c> application setting
    /// </summary>
    internal class AllowHyperspaceWebLoginSetting : WebConfigurationAppSetting
    {
        /// <summary>
        /// Name of the config setting
        /// </summary>
        private const string AllowHyperspaceWebLoginSettingName = "AllowHyperspaceWebLogin";

        /// <summary>
        /// Instantiate a new instance of <see cref="AllowHyperspaceWebLoginSetting"/>
        /// </summary>
        /// <param name="settingToStore">Setting value to store</param>
        public AllowHyperspaceWebLoginSetting(bool settingToStore) : base(AllowHyperspaceWebLoginSettingName, settingToStore.ToString().ToLowerInvariant()) { }
    }
}
