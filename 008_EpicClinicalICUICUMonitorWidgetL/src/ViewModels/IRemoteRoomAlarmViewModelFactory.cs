namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    using System;
    using System.Diagnostics;
    using Epic.Clinical.ICU.ServiceObjects;
    using DorroRio.TimeZone;

    /// <summary>
    /// A factory for creating <see cref="RemoteRoomAlarmViewModel"/> instances.
    /// </summary>
    internal interface IRemoteRoomAlarmViewModelFactory
    {
        /// <summary>Gets the name of the alarm sound.</summary>
        string AlarmSoundName { get; }

        /// <summary>Gets the frequency of the alarm in seconds.</summary>
        int AlarmFrequencyInSeconds { get; }

        /// <summary>
        /// Gets the monitor date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns>date text.</returns>
        string GetMonitorDate(DateTime date);

        /// <summary>
        /// Gets the video sound manager.
        /// </summary>
        IPlaySoundsWithVideo VideoSoundManager { get; }

        /// <summary>
        /// Setters for logging.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="severity">The severity.</param>
        void Log(string text, TraceEventType severity);

        /// <summary>Converts to UTC.</summary>
        /// <param name="instant">The instant.</param>
        /// <returns>UTC DateTime.</returns>
        DateTime ConvertToUTC(DateTime instant);

        /// <summary>Converts to patient time zone.</summary>
        /// <param name="instant">The instant.</param>
        /// <param name="patientTimeZone">The patient time zone.</param>
        /// <returns>DateTime in patient's time zone</returns>
        DateTime ConvertToPatientTimeZone(DateTime instant, ITimeConverter patientTimeZone);

        /// <summary>
        /// Creates remote room alarm.
        /// </summary>
        /// <param name="factory">The remote room alarm factory.</param>
        /// <param name="patient">The patient.</param>
        /// <param name="patientTimeZone">Patient time zone</param>
        /// <param name="startInstant">The start instant.</param>
        /// <param name="isAudible">if set to <c>true</c> [is audible].</param>
        /// <param name="isStartedByAnotherUser">if set to <c>true</c> [is started by another user].</param>
        /// <param name="hasAudioOutputDevice">if set to <c>true</c> [has audio output device].</param>
        /// <param name="username">The username.</param>
        /// <param name="ievid">The ievid.</param>
        /// <param name="ievln">The ievln.</param>
        /// <returns>the remote room alarm view model</returns>
        IRemoteRoomAlarmViewModel CreateRemoteRoomAlarm(IRemoteRoomAlarmViewModelFactory factory, PatientIdentification patient, ITimeConverter patientTimeZone, DateTime startInstant, bool isAudible, bool isStartedByAnotherUser, bool hasAudioOutputDevice, string username, string ievid, string ievln);
    }
}
