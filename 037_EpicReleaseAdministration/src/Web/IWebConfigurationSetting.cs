/*
 * Contract for one setting that can be checked in a web configuration document, or applied to it
 * with a whatIf flag.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    public interface IWebConfigurationSetting : IAutomationObservable
    {
        bool CheckConfiguration(IWebConfigurationDocument webConfig);

        void SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf);
    }
}
