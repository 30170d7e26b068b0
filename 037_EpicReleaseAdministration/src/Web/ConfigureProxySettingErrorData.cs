using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>The proxy setting of the IIS configuration could not be read or changed.</summary>
    [Serializable]
    public class ConfigureProxySettingErrorData : ErrorData
    {
        public ConfigureProxySettingErrorData(Exception exception, object target)
            : base(new ApplicationException("Unable to read or configure the IIS proxy setting: " + exception.Message, exception), "ConfigureProxySetting", ErrorDataType.ExecuteThirdPartyAPI, target)
        {
        }
    }
}
