/*
 * Tests for a gateway collector machine, returning the collector service directory path.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.OpenTelemetry
{
    internal interface ICollectorMonitoringManager : IAutomationObservable
    {
        bool IsGatewayCollectorMachine(out string collectorServiceDirectoryPath);
    }
}
