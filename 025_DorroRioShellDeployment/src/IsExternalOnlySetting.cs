/*
 * Web configuration setting that hands its base class the name IsExternalOnly and the flag as
 * lower-case text, "true" or "false".
 */
using Epic.Release.Administration.Web;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
	internal class IsExternalOnlySetting<T> : WebConfigurationAppSetting<T> where T : IXmlConfigurationDocument
	{
		public const string IsExternalOnlySettingName = "IsExternalOnly";

		public IsExternalOnlySetting(bool settingToStore) : base(IsExternalOnlySettingName, settingToStore.ToString().ToLowerInvariant())
		{ }
	}
}
