using Epic.Release.Distributed.ActionData;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionHelpers
{
    public interface IApplicationDriveProvider : IAutomationObservable
    {
        string GetApplicationDrive(IInstallExeHelperData data);
    }
}
