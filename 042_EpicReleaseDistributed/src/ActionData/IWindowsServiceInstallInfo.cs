using System.Security;
using Epic.Release.Administration.Service;

namespace Epic.Release.Distributed.ActionData
{
    public interface IWindowsServiceInstallInfo : IWindowsServiceBasicInfo
    {
        string Name { get; }

        string DisplayName { get; }

        string Path { get; }

        string ServiceAccountUsername { get; }

        SecureString ServiceAccountPassword { get; }
    }
}
