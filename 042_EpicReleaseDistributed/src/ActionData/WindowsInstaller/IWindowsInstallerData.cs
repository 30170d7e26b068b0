using System;
using System.Collections;
using System.Collections.Generic;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.ActionData.WindowsInstaller
{
    public interface IWindowsInstallerData : IInstallData, IReferenceDownloadedFiles
    {
        string MsiFileHash { get; }
        Guid ProductCode { get; }
        Guid? PackageCode { get; }
        Version PackageVersion { get; }

        string LogPath { get; }
        string InstallDriveProperty { get; }
        IDictionary Properties { get; }

        [Obsolete("Use AddDistributedActionInput.cs::AddProcessNeedingShutdown instead. This can be removed when everyone is off of February 2020.")]
        IReadOnlyList<string> RunningProcessToCheck { get; }
        bool AllowAnyRemovedUpdates { get; }
        int MaxWaitTime { get; }
        bool WhatIf { get; }
        bool Uninstall { get; } //Uninstall mode
        Application Application { get; }
    }
}
