/*
 * Declares the two contract versions that a Satellite-side proxy can export. IDistributedProxy2
 * adds the agent GUID and the telemetry directory. The adapter tests for it at runtime.
 */
using System;

namespace Epic.Release.Distributed.ClientApi.CrossDomain
{
    public interface IDistributedProxy1
    {
        ForceUpdateResult RequestUpdate( Application app, TimeSpan timeout );

        void TriggerUpdateForApplication( Application app, TimeSpan timeout );

        bool IsAgentInstalled();

        Version GetInstalledVersion();

        string GetInstalledLocation();

        /// <summary>
        /// The adapter turns string versions into this value, so "5" arrives here as 5.0.
        /// </summary>
        bool IsUpdateInProgress( Application app, Version version );

        bool IsAgentWaitingForApplicationClose( Application app, Version version );
    }

    public interface IDistributedProxy2 : IDistributedProxy1
    {
        Guid GetAgentGuid();

        string GetTelemetryAgentDataDirectory();
    }
}
