namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using DorroRio.TimeZone;
    using Epic.Clinical.ICU.ICUMonitor.Logging;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;
    using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

    /// <summary>
    /// The remote room alarm of one patient: whether it sounds, since when (in the patient's time
    /// zone), and who started it. An audible alarm this user started plays the alarm sound in the
    /// room through the video sound devices, repeated every AlarmFrequencyInSeconds.
    /// </summary>
    public class RemoteRoomAlarmViewModel : ViewModelBase, IRemoteRoomAlarmViewModel
    {
        /// <summary>
        /// Plays sound in patients' rooms; the video library hands it over when it starts.
        /// </summary>
        public static IPlaySoundsWithVideo VideoSoundManager { get; set; }

        private readonly IRemoteRoomAlarmViewModelFactory _factory;
        private readonly PatientIdentification _patient;
        private readonly ITimeConverter _patientTimeZone;
        private string _username;
        private bool _hasNoVideo;
        private DateTime _noVideoSince;

        internal RemoteRoomAlarmViewModel(IRemoteRoomAlarmViewModelFactory factory, PatientIdentification patient, ITimeConverter patientTimeZone, DateTime startInstant,
            bool isAudible, bool isStartedByAnotherUser, bool hasAudioOutputDevice, string username, string ievid, string ievln)
        {
            _factory = factory;
            _patient = patient;
            _patientTimeZone = patientTimeZone;
            UpdateAlarm(true, startInstant, DateTime.MaxValue, isAudible, hasAudioOutputDevice, isStartedByAnotherUser, username, ievid, ievln);
        }

        public DateTime StartInstant { get; private set; }
        public bool IsActive { get; private set; }
        public bool IsAudible { get; private set; }
        public bool IsStartedByOtherUser { get; private set; }
        public bool HasAudioOutputDevice { get; private set; }
        public string IEVID { get; private set; }
        public string IEVLN { get; private set; }
        public string StartTimeText { get; private set; }
        public string WarningText { get; private set; }

        public Visibility WarningVisibility { get { return string.IsNullOrEmpty(WarningText) ? Visibility.Collapsed : Visibility.Visible; } }

        /// <summary>
        /// Only the user who started the alarm may silence or sound it, and only where the room
        /// can play sound.
        /// </summary>
        public bool IsAudibleEditable { get { return !IsStartedByOtherUser && HasAudioOutputDevice; } }

        public string NonEditableErrorMessage
        {
            get
            {
                if (IsStartedByOtherUser)
                {
                    return string.IsNullOrEmpty(_username) ? "Started by another user" : "Started by " + _username;
                }
                return HasAudioOutputDevice ? string.Empty : "No speaker in the room";
            }
        }

        public Visibility NonEditableErrorMessageVisibility { get { return IsAudibleEditable ? Visibility.Collapsed : Visibility.Visible; } }

        /// <summary>
        /// Set while the patient's video is lost; the abandoned-alarm tracker ends alarms that stay
        /// without video.
        /// </summary>
        public bool HasNoVideo
        {
            get { return _hasNoVideo; }
            set
            {
                _hasNoVideo = value;
                _noVideoSince = DateTime.UtcNow;
            }
        }

        public TimeSpan TimeSinceNoVideo { get { return _hasNoVideo ? DateTime.UtcNow - _noVideoSince : TimeSpan.Zero; } }

        public void UpdateAlarm(bool newIsActive, DateTime newStartTime, DateTime newEndTime, bool newIsAudible, bool newHasAudioOutputDevice, bool newIsStartedByAnotherUser, string username, string ievid, string ievln)
        {
            IsActive = newIsActive && newEndTime == DateTime.MaxValue;
            StartInstant = newStartTime;
            IsStartedByOtherUser = newIsStartedByAnotherUser;
            HasAudioOutputDevice = newHasAudioOutputDevice;
            _username = username;
            IEVID = ievid;
            IEVLN = ievln;
            UpdateStartTimeText();
            UpdateAudibleStatus(IsActive && newIsAudible);
        }

        public void EndEvent(DateTime instant)
        {
            UpdateAlarm(false, StartInstant, instant, false, HasAudioOutputDevice, IsStartedByOtherUser, _username, IEVID, IEVLN);
        }

        public void CancelAlarm()
        {
            EndEvent(DateTime.MinValue);
        }

        /// <summary>
        /// Starts or stops the alarm sound in the room; an alarm another user started is sounded by
        /// that user's monitor, not this one.
        /// </summary>
        public void UpdateAudibleStatus(bool newStatus)
        {
            IsAudible = newStatus;
            WarningText = string.Empty;
            IPlaySoundsWithVideo soundManager = _factory.VideoSoundManager;
            if (soundManager != null && !IsStartedByOtherUser)
            {
                if (IsAudible)
                {
                    string errorMessage;
                    if (!soundManager.TryStartDeviceTransmitting(_patient, _factory.AlarmSoundName, TimeSpan.FromSeconds(_factory.AlarmFrequencyInSeconds), OnPlaySound, out errorMessage))
                    {
                        WarningText = errorMessage;
                        _factory.Log("Remote room alarm sound could not start: " + errorMessage, TraceEventType.Warning);
                    }
                }
                else
                {
                    soundManager.StopTransmitting(_patient);
                }
            }
            NotifyAll();
        }

        public void UpdateStartTimeText()
        {
            StartTimeText = StartInstant == DateTime.MaxValue || StartInstant == DateTime.MinValue
                ? string.Empty
                : _factory.GetMonitorDate(_factory.ConvertToPatientTimeZone(StartInstant, _patientTimeZone));
            Notify(nameof(StartTimeText));
        }

        private void OnPlaySound(bool success, string nameOfSound, string errorMessage)
        {
            if (!success)
            {
                WarningText = errorMessage;
                Notify(nameof(WarningText));
                Notify(nameof(WarningVisibility));
            }
        }

        public override void CleanUp()
        {
            _factory.VideoSoundManager?.StopTransmitting(_patient);
        }
    }

    /// <summary>
    /// The application's settings and services for remote room alarms.
    /// </summary>
    internal class DefaultRemoteRoomAlarmViewModelFactory : IRemoteRoomAlarmViewModelFactory
    {
        public string AlarmSoundName { get { return AppShell.App.AlarmSoundName; } }

        public int AlarmFrequencyInSeconds { get { return AppShell.App.AlarmFrequencyInSeconds; } }

        public IPlaySoundsWithVideo VideoSoundManager { get { return RemoteRoomAlarmViewModel.VideoSoundManager; } }

        public string GetMonitorDate(DateTime date)
        {
            return TimeUtilities.GetMonitorDate(date);
        }

        public void Log(string text, TraceEventType severity)
        {
            MessageLogging.Log(text, severity);
        }

        public DateTime ConvertToUTC(DateTime instant)
        {
            return TimeUtilities.CurrentTimeZone == null ? instant.ToUniversalTime() : TimeUtilities.CurrentTimeZone.LocalToUtc(instant);
        }

        public DateTime ConvertToPatientTimeZone(DateTime instant, ITimeConverter patientTimeZone)
        {
            return patientTimeZone == null ? instant : patientTimeZone.UtcToLocal(ConvertToUTC(instant));
        }

        public IRemoteRoomAlarmViewModel CreateRemoteRoomAlarm(IRemoteRoomAlarmViewModelFactory factory, PatientIdentification patient, ITimeConverter patientTimeZone, DateTime startInstant, bool isAudible, bool isStartedByAnotherUser, bool hasAudioOutputDevice, string username, string ievid, string ievln)
        {
            return new RemoteRoomAlarmViewModel(factory, patient, patientTimeZone, startInstant, isAudible, isStartedByAnotherUser, hasAudioOutputDevice, username, ievid, ievln);
        }
    }
}
