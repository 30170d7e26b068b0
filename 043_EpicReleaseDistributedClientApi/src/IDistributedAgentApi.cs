using System;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ClientApi
{
    /// <summary>
    /// The main entry point for the Distributed Agent API.
    /// </summary>
    public interface IDistributedAgentApi : IDisposable
    {
        /// <summary>
        /// First major API call for updating through Satellite programatically.
        ///
        /// This is the preferred way to request an update. Source software and auto update
        /// controllers should ask Satellite to update first, then the user should trigger the
        /// update once this agent updates. It is an error if we cannot find an installation of Satellite.
        /// </summary>
        /// <param name="app">The application you would like to update.</param>
        /// <param name="millisecondsTimeout">The amount of time to wait for the Agent to update.</param>
        /// <returns>An enumerated type describing the result of the Agent's update.</returns>
        Task<ForceUpdateResult> RequestUpdateAsync( Application app, int millisecondsTimeout );

        /// <summary>
        /// Second major API call for updating through Satellite programatically.
        ///
        /// For control of updates that doesn't require request/handling success/error state,
        /// you can use this API. Always check to see if UpdateInProgress(major.minor) == false.
        /// This method will return silently because no result will be produced by the method.
        /// </summary>
        /// <param name="app">The application you would like to update.</param>
        /// <param name="millisecondsTimeout">The amount of time to wait for the Agent to update.</param>
        void TriggerUpdateForApplication( Application app, int millisecondsTimeout );

        /// <summary>
        /// Checks to see if Satellite is currently installed and will be able to be called.
        /// </summary>
        /// <returns>True if Satellite is installed and the API is callable.</returns>
        bool IsAgentInstalled();

        /// <summary>
        /// Gets the version of Satellite currently installed on the machine.
        /// </summary>
        /// <returns>The installed version string. Empty if no version is installed or the API is unavailable.</returns>
        string GetInstalledVersion();

        /// <summary>
        /// Gets the physical drive location of the installed Satellite.exe.
        /// </summary>
        /// <returns>The physical drive location of the satellite executable</returns>
        string GetInstalledLocation();

        /// <summary>
        /// Queries Satellite's current status to see if a particular application has an update
        /// in progress.
        /// </summary>
        /// <param name="app">Application to check for an update in progress</param>
        /// <param name="majorVersion">Major.Minor version of app</param>
        /// <returns>True if an update is in progress for the application.</returns>
        bool IsUpdateInProgress( Application app, string majorVersion );

        /// <summary>
        /// Gets a value indicating whether an update was successfully completed and is waiting
        /// for an application to close before finalizing it.
        /// </summary>
        /// <param name="app">Application to check if waiting for close</param>
        /// <param name="majorVersion">Major.Minor version of app</param>
        /// <returns>True if the Agent is waiting for the application to close.</returns>
        bool IsAgentWaitingForApplicationClose( Application app, string majorVersion );

        /// <summary>
        /// Gets Satellite's current GUID value.
        /// </summary>
        /// <returns>A GUID value that identifies Satellite.</returns>
        Guid GetAgentGuid();

        /// <summary>
        /// Gets the telemetry data directory of the installed Satellite.
        /// </summary>
        /// <returns>The physical path to telemetry data for satellite.</returns>
        string GetTelemetryAgentDataDirectory();
    }
}
