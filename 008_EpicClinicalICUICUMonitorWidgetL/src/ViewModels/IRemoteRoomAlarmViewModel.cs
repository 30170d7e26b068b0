namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    using System;
    using System.Windows;
    using Epic.Clinical.ICU.ServiceObjects;

    /// <summary>
    /// Interface for the view model for the Remote Room Alarm
    /// </summary>
    public interface IRemoteRoomAlarmViewModel
    {
        /// <summary>Gets the start time of the remote room alarm.</summary>
        DateTime StartInstant { get; }

        /// <summary>Gets a value indicating whether the remote room alarm is active.</summary>
        bool IsActive { get; }

        /// <summary>Updates the monitor gadget's copy of the alarm.</summary>
        /// <param name="newIsActive">The new active status.</param>
        /// <param name="newStartTime">The new start time.</param>
        /// <param name="newEndTime">The new end time.</param>
        /// <param name="newIsAudible">The new IsAudible setting.</param>
        /// <param name="newHasAudioOutputDevice">if set to <c>true</c> [new has audio output device].</param>
        /// <param name="newIsStartedByAnotherUser">if set to <c>true</c> [new is started by another user].</param>
        /// <param name="username">The username.</param>
        /// <param name="ievid">The ievid.</param>
        /// <param name="ievln">The ievln.</param>
        void UpdateAlarm(bool newIsActive, DateTime newStartTime, DateTime newEndTime, bool newIsAudible, bool newHasAudioOutputDevice, bool newIsStartedByAnotherUser, string username, string ievid, string ievln);

        /// <summary>Ends the event with the specified instant.</summary>
        /// <param name="instant">The instant.</param>
        void EndEvent(DateTime instant);

        /// <summary>Cancels the remote room alarm.</summary>
        void CancelAlarm();

        /// <summary>
        /// Update audible status.
        /// </summary>
        /// <param name="newStatus">The new status.</param>
        void UpdateAudibleStatus(bool newStatus);

        /// <summary>
        /// Gets the text of the warning that is above the remote room alarm.
        /// </summary>
        string WarningText { get; }

        /// <summary>
        /// Gets the visibility of the warning above the remote room alarm.
        /// </summary>
        Visibility WarningVisibility { get; }

        /// <summary>
        /// Gets the start time of the alarm
        /// </summary>
        string StartTimeText { get; }

        /// <summary>
        /// Updates the start time text
        /// </summary>
        void UpdateStartTimeText();

        /// <summary>
        /// Gets if the alarm is audible
        /// </summary>
        bool IsAudible { get; }

        /// <summary>Gets the non editable error message visibility.</summary>
        Visibility NonEditableErrorMessageVisibility { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is audible editable.
        /// </summary>
        bool IsAudibleEditable { get; }

        /// <summary>
        /// Gets a value indicating whether [is started by other user].
        /// </summary>
        bool IsStartedByOtherUser { get; }

        /// <summary>
        /// Gets a value indicating whether [has audio output device].
        /// </summary>
        bool HasAudioOutputDevice { get; }

        /// <summary>
        /// Gets the non-editable error message.
        /// </summary>
        string NonEditableErrorMessage { get; }

        /// <summary>
        /// Gets the IEVID.
        /// </summary>
        string IEVID { get; }

        /// <summary>
        /// Gets the IEVLN.
        /// </summary>
        string IEVLN { get; }
    }
}
