namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    using System;
    using System.Runtime.CompilerServices;
    using Epic.Clinical.ICU.ServiceObjects;

    /// <summary>
    /// A factory for creating <see cref="RemoteRoomAlarmCardViewModel"/> instances.
    /// </summary>
    internal interface IRemoteRoomAlarmCardViewModelFactory
    {
        /// <summary>
        /// Gets the remote room alarm tracker.
        /// </summary>
        RemoteRoomAlarmTracker RemoteRoomAlarmTracker { get; }

        /// <summary>
        /// Gets the remote room alarm view model factory.
        /// </summary>
        IRemoteRoomAlarmViewModelFactory RemoteRoomAlarmViewModelFactory { get; }

        /// <summary>
        /// Gets a value indicating whether the 'remote room alarm' is started, false otherwise.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="username">The username.</param>
        /// <param name="ievid">The ievid.</param>
        /// <param name="ievln">The ievln.</param>
        /// <returns>true if event is current, false otherwise.</returns>
        bool FileStartEvent(PatientIdentification patient, out DateTime startTime, out string username, out string ievid, out string ievln);

        /// <summary>
        /// Files the end event.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="endTime">The end time.</param>
        void FileEndEvent(PatientIdentification patient, out DateTime endTime);

        /// <summary>
        /// Cancels the start event without logging the event to flowsheets.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="ievid">The IEVID.</param>
        /// <param name="ievln">The IEVLN.</param>
        /// <returns>true if the server answered the cancel, false otherwise.</returns>
        bool CancelStartEvent(PatientIdentification patient, string ievid, string ievln);

        /// <summary>
        /// Gets the remote room alarm from server.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <returns>GetRemoteRoomAlarmEventResponse.</returns>
        GetRemoteRoomAlarmEventResponse GetRemoteRoomAlarmFromServer(PatientIdentification patient);
    }
}
