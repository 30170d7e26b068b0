/*
 * Reads and updates the InstallationStatus bit flags, which are stored as one integer registry
 * value. IsInstallationFlagSet answers false and warns if the read fails. Setting and clearing
 * read the current value, fall back to NotInstalled on a read error, then write the combined value
 * back. A missing value reads as NotInstalled.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Registry;
using System;

namespace Epic.Release.Distributed.Install;

public class InstallationStatusHelper : AutomationObservableBase, IInstallationStatusHelper
{
    private readonly IRegistryModule _registryModule;

    public InstallationStatusHelper(IRegistryModule registryModule)
    {
        _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
    }

    public bool IsInstallationFlagSet(InstallationStatus statusToCheck)
    {
        try
        {
            // HasFlag is true only when every bit of statusToCheck is set. A statusToCheck of zero
            // returns true for any stored value.
            return ReadInstallationStatus().HasFlag(statusToCheck);
        }
        catch (Exception ex)
        {
            OnWarning($"Failed to read {InstallConstants.InstallationStatusRegNode} registry key. Error: {ex}");
        }

        return false;
    }

    public void SetInstallationFlag(InstallationStatus statusToSet)
    {
        var currentStatus = ReadInstallationStatusForUpdating();

        // Example: a stored 1 with statusToSet 4 writes 5. Setting a bit that is already set
        // rewrites the same value.
        _registryModule.SetValue(InstallConstants.InstallationStatusRegNode, (int)(currentStatus | statusToSet));
    }

    public void ClearInstallationFlag(InstallationStatus statusToClear)
    {
        var currentStatus = ReadInstallationStatusForUpdating();

        // Example: a stored 5 with statusToClear 4 writes 1. Clearing a bit that is not set
        // rewrites the same value.
        _registryModule.SetValue(InstallConstants.InstallationStatusRegNode, (int)(currentStatus & ~statusToClear));
    }

    private InstallationStatus ReadInstallationStatusForUpdating()
    {
        try
        {
            return ReadInstallationStatus();
        }
        catch (Exception ex)
        {
            // When the read fails, the write that follows starts from NotInstalled and so replaces
            // any flags that were stored before.
            OnWarning($"Failed to read/write {InstallConstants.InstallationStatusRegNode} registry key. Resetting to default value. Error: {ex}");
            return InstallationStatus.NotInstalled;
        }
    }

    private InstallationStatus ReadInstallationStatus()
    {
        if (_registryModule.DoesRegistryValueExist(InstallConstants.InstallationStatusRegNode))
        {
            return (InstallationStatus)_registryModule.ReadValue<int>(InstallConstants.InstallationStatusRegNode);
        }

        return InstallationStatus.NotInstalled;
    }
}
