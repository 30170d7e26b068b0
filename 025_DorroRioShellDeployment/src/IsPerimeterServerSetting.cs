/*
 * Web configuration setting that hands its base class the name IsPerimeterServer and the flag as
 * lower-case text, "true" or "false".
 */
using Epic.Release.Administration.Web;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
	internal class IsPerimeterServerSetting<T> : WebConfigurationAppSetting<T> where T : IXmlConfigurationDocument
	{
		public const string IsPerimeterServerSettingName = "IsPerimeterServer";

		public IsPerimeterServerSetting(bool settingToStore) : base(IsPerimeterServerSettingName, settingToStore.ToString().ToLowerInvariant())
		{ }
	}
}
