using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.ActionHelpers
{
    public interface IWebView2RegistryCheckHelper:IAutomationObservable
    {
        string GetHyperdriveInstallApplicationDrive();
        string GetEpicInstallApplicationDrive(Application applicationId);
        string GetApplicationDriveLetter(string path);
    }
}
