/*
 * Generic form of the setting contract, bound to a chosen XML configuration document type T
 * instead of one fixed document type.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Xml;

namespace Epic.Release.Administration.Web
{
    public interface IWebConfigurationSetting<T> : IAutomationObservable
        where T : IXmlConfigurationDocument
    {
        bool CheckConfiguration(T webConfig);
        void SetConfiguration(T webConfig, string applicationName, bool whatIf);
    }
}
