/*
 * Explicit numbers 14 through 27 tie each tag to a fixed integer, so reordering or adding members
 * leaves existing tags' values unchanged; no member is below 14, so 0 is not a defined tag.
 */
namespace DorroRio.PoolManager.Shared.Distributed
{
    /// <summary>
    ///     Provides action tags for various Pool Manager actions.
    /// </summary>
    public enum PoolManagerDistributedActionTag
    {
        WindowsInstaller = 14,
        TestCitrixOrVmWare = 15,
        TestHorizonViewVersion = 16,
        TestWorkspaceAppVersion = 17,
        SetConfigurationRegistries = 18,
        DeleteStartMenuShortcut = 19,
        DeleteDesktopShortcut = 20,
        DeleteStartupShortcut = 21,
        InstallStartMenuShortcut = 22,
        InstallDesktopShortcut = 23,
        InstallStartupShortcut = 24,
        WriteIcon = 25,
        TestCitrix = 26,
        UpdateCitrixRegistry = 27
    }
}
