using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Install
{
    /// <summary>
    /// Observable helper whose single job is the registry write below.
    /// </summary>
    internal interface IWriteTelemetryAgentDataDirectoryHelper : IAutomationObservable
    {
        /// <summary>
        /// Writes the agent data directory to the registry for telemetry
        /// </summary>
        void WriteTelemetryAgentDataDirectoryToRegistry();
    }
}
