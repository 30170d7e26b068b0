/*
 * Holds COM ProgID strings and dialog type name strings as compile-time constants.
 */
namespace DorroRio.Communication.Interop;

internal static class ProgIds
{
    internal const string EcfCommServer = "EEEcfServer04.EcfCommServer";
    /// <summary>
    /// Three entries hold the same ProgID, so each resolves to the same COM class.
    /// </summary>
    internal const string ServerInfo = "EECommUI04.EFormSupport";
    internal const string ConnectStatus = "EECommUI04.EFormSupport";
    internal const string EncStatus = "EECommUI04.EFormSupport";
}

internal static class UiTypes
{
    internal const string ConnectionStatus = "dlgConnectStatus";
    internal const string EnvStatus = "dlgEnvironmentStatus";
}
