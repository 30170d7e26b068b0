using System;
using System.Collections.Generic;
using System.Diagnostics;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Collection of delegates required by an implementer of VideoManagerSoundPlayer.
    /// </summary>
    public class VideoManagerSoundPlayer
    {
        /// <summary>
        /// ID that can uniquely identify this sound player. 
        /// </summary>
        public string DeviceID { get; set; }


        /// <summary>
        /// The state to use when calling the delegates below.
        /// </summary>
        public object CurrentState { get; set; }


        /// <summary>
        /// Delegate used to play a certain sound.
        /// </summary>
        public Action<object, string, PlaySoundCallback> PlaySound { get; set; }


        /// <summary>
        /// Delegate used to determine which sounds are allowed to play.
        /// </summary>
        public Func<List<PrerecordedSoundEntry>, object, List<PrerecordedSoundEntry>> GetSupportedSounds { get; set; }


        /// <summary>
        /// Format a sound player log message to include the Sound Device ID.
        /// </summary>
        /// <param name="message">Already-sanitized message to log.</param>
        /// <param name="details">Already-sanitized details to log.</param>
        /// <param name="severity">Event severity.</param>
        public void LogMessage(string message, string details, TraceEventType severity)
        {
            // The device ID is added to every entry so log lines from several players can be told
            // apart; message and details are passed through unchanged.
            MessageLogging.Log(message, details, severity, LogEntryType.VideoSoundPlayer, "Sound Device ID: " + DeviceID, false);
        }
    }
}
