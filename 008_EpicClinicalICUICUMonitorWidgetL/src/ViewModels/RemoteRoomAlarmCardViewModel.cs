using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using DorroRio.TimeZone;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    /// <summary>
    /// Provides the services that a remote room alarm card view model needs
    /// </summary>
    internal interface IRemoteRoomAlarmCardViewModelFactory
    {
        /// <summary>
        /// Tracker to remember our start and stop events
        /// </summary>
        RemoteRoomAlarmTracker RemoteRoomAlarmTracker { get; }

        /// <summary>
        /// Factory to create remote room alarm view models
        /// </summary>
        IRemoteRoomAlarmViewModelFactory RemoteRoomAlarmViewModelFactory { get; }

        /// <summary>
        /// Ask the database if it thinks there is currently an alarm for this patient
        /// </summary>
        /// <param name="patient">Patient key</param>
        /// <returns>Alarm status</returns>
        GetRemoteRoomAlarmEventResponse GetRemoteRoomAlarmFromServer(PatientIdentification patient);

        /// <summary>
        /// File the start event with the application.
        /// We'll receive back the authoritative time that things actually started
        /// </summary>
        /// <param name="patient">Patient key</param>
        /// <param name="startTime">Start time returned by server</param>
        /// <returns>Whether the event was filed</returns>
        bool FileStartEvent(PatientIdentification patient, out DateTime startTime, out string username, out string ievid, out string ievln);

        /// <summary>
        /// File the end event with the application.
        /// We'll receive back the authoritative time that things actually ended
        /// </summary>
        /// <param name="patient">Patient key</param>
        /// <param name="endTime">End time returned by server</param>
        void FileEndEvent(PatientIdentification patient, out DateTime endTime);

        /// <summary>
        /// The user canceled the start event. Cancel it and refile an end event
        /// </summary>
        /// <param name="patient">Patient key</param>
        /// <returns>Whether the server answered the cancel</returns>
        bool CancelStartEvent(PatientIdentification patient, string ievid, string ievln);
    }

    /// <summary>
    /// Remote Monitoring Room Alarm card view model. Starts, stops, cancels and refreshes the remote room alarm
    /// of one patient.
    /// </summary>
    public class RemoteRoomAlarmCardViewModel : ViewModelBase
    {
        #region Implementation

        bool _HasAlarm;
        IRemoteRoomAlarmViewModel _RemoteRoomAlarm;

        IRemoteRoomAlarmCardViewModelFactory RemoteRoomAlarmCardViewModelFactory { get; set; }

        internal RemoteRoomAlarmCardViewModel(IRemoteRoomAlarmCardViewModelFactory factory, PatientIdentification patient, ITimeConverter timeConverter)
        {
            RemoteRoomAlarmCardViewModelFactory = factory;
            Patient = patient;
            PatientTimeZone = timeConverter;

            //  Load the remote room alarm view model if it already exists
            RemoteRoomAlarm = RemoteRoomAlarmCardViewModelFactory.RemoteRoomAlarmTracker.GetRemoteRoomAlarm(patient);
            if (RemoteRoomAlarm != null)
            {
                //  There was already an alarm. Update our settings to match it
                HasAlarm = RemoteRoomAlarm.IsActive;
            }
        }

        public PatientIdentification Patient 
        { 
            get; 
            private set; 
        }
        public ITimeConverter PatientTimeZone
        {
            get; 
            private set; 
        }
        public bool HasAlarm 
        {
            get { return _HasAlarm; }
            private set
            {
                _HasAlarm = value;
                Notify("HasAlarm");
            }
        }
        public IRemoteRoomAlarmViewModel RemoteRoomAlarm
        {
            get { return _RemoteRoomAlarm;  }
            private set
            {
                _RemoteRoomAlarm = value;
                Notify("RemoteRoomAlarm");
            }
        }
        public bool HasRefreshedFromServer
        {
            get;
            private set;
        }

        public void StartAlarm()
        {
            if (HasAlarm)
            {
                // Alarm already in progress
                return;
            }

            DateTime startTime;
            string username;
            string ievid;
            string ievln;
            // The local alarm changes only after the server accepts the start event; a refusal
            // leaves the card unchanged.
            if (!RemoteRoomAlarmCardViewModelFactory.FileStartEvent(Patient, out startTime, out username, out ievid, out ievln))
            {
                //  The server couldn't pass our request
                return;
            }

            // The tracker creates the alarm as one started in this application. Otherwise the
            // alarm already held is reused and updated in place.
            if (RemoteRoomAlarm == null)
            {
                RemoteRoomAlarm = RemoteRoomAlarmCardViewModelFactory.RemoteRoomAlarmTracker.CreateRemoteRoomAlarm(
                    RemoteRoomAlarmCardViewModelFactory.RemoteRoomAlarmViewModelFactory,    //  Standard view model factory
                    Patient,                                                                //  Key of which patient
                    PatientTimeZone,                                                    //  Adjust to patient's time zone
                    startTime,                                                          //  The time that the event started
                    true,                                                               //  Start time is our time
                    false,                                                              //  We own the alarm
                    RemoteRoomAlarmCardViewModelFactory.RemoteRoomAlarmViewModelFactory.VideoSoundManager.HasAudioOutputDevice(Patient),   //  Is there an audio device for this patient
                    username, ievid, ievln);                                      //  Username of started event
            }
            else
            {
                //  The alarm already existed in the server but not in the application
                RemoteRoomAlarm.UpdateAlarm(true, startTime, DateTime.MaxValue, true, 
                    RemoteRoomAlarmCardViewModelFactory.RemoteRoomAlarmViewModelFactory.VideoSoundManager.HasAudioOutputDevice(Patient), 
                    false, username, ievid, ievln);
            }

            HasAlarm = true;
        }

        public void StopAlarm()
        {
            if (!HasAlarm)
            {
                // Alarm already stopped
                return;
            }

            if (RemoteRoomAlarm == null)
            {
                //  We didn't have an alarm. We can't stop it
                return;
            }

            DateTime endTime;
            RemoteRoomAlarmCardViewModelFactory.FileEndEvent(Patient, out endTime);
            // DateTime.MinValue is how FileEndEvent signals failure. On failure the alarm stays
            // active locally.
            if (endTime == DateTime.MinValue)
            {
                //  An error occurred
                return;
            }
            RemoteRoomAlarm.EndEvent(endTime);

            HasAlarm = false;
        }

        public void CancelAlarm() 
        {
            if (!HasAlarm)
            {
                //  No alarm to cancel
                return;
            }

            if (RemoteRoomAlarm == null)
            {
                //  We didn't have an alarm. We can't cancel it
                return;
            }

            //  Cancel the alarm in the server, cancel it locally, too
            if (!RemoteRoomAlarmCardViewModelFactory.CancelStartEvent(Patient, RemoteRoomAlarm.IEVID, RemoteRoomAlarm.IEVLN))
            {
                //  The server couldn't cancel the alarm
                return;
            }
            RemoteRoomAlarm.CancelAlarm();
            HasAlarm = false;
        }
        
        public void UpdateAudible (Boolean newAudibleStatus)
        {
            if (!HasAlarm)
            {
                //  No alarm to update
                return;
            }

            if (RemoteRoomAlarm == null)
            {
                //  We didn't have an alarm. We can't update it
                return;
            }

            //  Update the audible status of the alarm
            RemoteRoomAlarm.UpdateAudibleStatus(newAudibleStatus);
        }

        public void RefreshFromServer()
        {
            // An active alarm started in this application is not overwritten by the server's view.
            // Only alarms started elsewhere, or no alarm, get refreshed.
            if (HasAlarm && ! RemoteRoomAlarm.IsStartedByOtherUser)
            {
                //  We started this alarm in this application, and we're not going to show that to some other user
                return;
            }

            //  Ask the server whether there's an alarm
            var dbReply = RemoteRoomAlarmCardViewModelFactory.GetRemoteRoomAlarmFromServer(Patient);
            if (dbReply == null)
            {
                //  Database did not answer
                return;
            }
            // This flag is set once the server has answered, even when the answer is that there is
            // no alarm.
            HasRefreshedFromServer = true;

            if (RemoteRoomAlarm == null && ! dbReply.HasAlarm)
            {
                //  No alarm in the application or the database
                return;
            }

            // An alarm first seen through the server is created as one started by another user.
            // Its IDs are left empty because only this application's start returns them.
            if (RemoteRoomAlarm == null )
            {
                //  We didn't know about an alarm before
            RemoteRoomAlarm = RemoteRoomAlarmCardViewModelFactory.RemoteRoomAlarmTracker.CreateRemoteRoomAlarm(
                    RemoteRoomAlarmCardViewModelFactory.RemoteRoomAlarmViewModelFactory,    //  Standard view model factory
                    Patient,                                                            //  Key of which patient
                    PatientTimeZone,                                                    //  Adjust to patient's time zone
                    dbReply.EventInstant,                                               //  The time that the event started
                    false,                                                              //  The alarm was started by some other user, don't necessarilly consider it
                    true,                                                               //  The alarm was started by someone else, so definitely choose that one
                    false,                                                              //  We don't know who owns the audible. Ask later
                    dbReply.EventUserName, 
                    string.Empty, string.Empty);
            }
            else
            {
                //  We did know about an alarm, check all our settings
                RemoteRoomAlarm.UpdateAlarm(dbReply.HasAlarm, dbReply.EventInstant, DateTime.MaxValue, 
                    false,      //  Don't set the static value. We're getting this from the server, so they're always "other"
                    false,      //  We don't know who owns it. Ask later
                    true,       //  The alarm was started by someone else, so definitely choose that one
                    dbReply.EventUserName, 
                    string.Empty, string.Empty);
            }

            // HasAlarm follows the server's answer, so an alarm ended elsewhere is cleared here
            // too.
            HasAlarm = dbReply.HasAlarm;
        }

        /// <summary>
        /// Release any database references
        /// </summary>
        public override void CleanUp()
        {
            // Only this card's reference is dropped; the tracker still holds the alarm for the
            // next card created for this patient.
            RemoteRoomAlarm = null;
        }

        #endregion

    }

    /// <summary>
    /// Class to bridge the gap between databaseless testing and a real application that uses the database
    /// </summary>
    internal class DefaultRemoteRoomAlarmCardViewModelFactory : IRemoteRoomAlarmCardViewModelFactory
    {
        #region Public members

        /// <summary>
        /// Tracker to remember which alarms were started by whom
        /// </summary>
        public RemoteRoomAlarmTracker RemoteRoomAlarmTracker
        {
            get
            {
                return RemoteRoomAlarmTracker.Instance;
            }
        }

        /// <summary>
        /// Handle a room alarm request that was in progress in the database at this view model's startup
        /// </summary>
        /// <param name="patient">Patient key</param>
        /// <returns>Database reply to request</returns>
        public GetRemoteRoomAlarmEventResponse GetRemoteRoomAlarmFromServer(PatientIdentification patient)
        {
            try
            {
                List<String> parameters = new List<String>();
                parameters.Add("PatientCSN=" + patient.PatientCSN);
                parameters.Add("StartEvent=" + AppShell.App.AlarmStartEvent);
                parameters.Add("EndEvent=" + AppShell.App.AlarmEndEvent);
                // Failures are logged and return null, which callers treat as the database not
                // answering.
                return ServiceLayer.Instance.ExecuteCommand("GetRemoteRoomAlarmEvent", string.Join("^", parameters), string.Empty) as GetRemoteRoomAlarmEventResponse;
            }
            catch (Exception e)
            { 
                MessageLogging.Log(AppShell.App.GetErrorTextFromException(e, "Error retrieving remote room alarm." + Environment.NewLine + "{0}", string.Empty),  System.Diagnostics.TraceEventType.Error);
                return null;
            }
        }

        FileRemoteRoomAlarmResponse FileEvent(PatientIdentification patient, bool isStartEvent, bool isCancel, string ievid, string ievln)
        {
            try
            {
                List<String> parameters = new List<String>();
                parameters.Add("PatientCSN=" + patient.PatientCSN);
                parameters.Add("StartEvent=" + AppShell.App.AlarmStartEvent);
                parameters.Add("EndEvent=" + AppShell.App.AlarmEndEvent);
                parameters.Add("IEVID=" + ievid);
                parameters.Add("IEVLN=" + ievln);
                // Cancel and IsStart are both sent as "1" to cancel a start event. A plain end
                // event sends both as "0" with empty IDs.
                parameters.Add("Cancel=" + (isCancel ? "1" : "0"));
                parameters.Add("IsStart=" + (isStartEvent ? "1" : "0"));
                return ServiceLayer.Instance.ExecuteCommand("FileRemoteRoomAlarmEvent", string.Join("^", parameters), string.Empty) as FileRemoteRoomAlarmResponse;
            }
            catch (Exception e)
            {
                MessageLogging.Log(AppShell.App.GetErrorTextFromException(e, "Error filing remote room alarm." + Environment.NewLine + GetTypeOfEventForLogging(patient, isStartEvent, isCancel, ievid, ievln) + Environment.NewLine + "{0}", string.Empty),  System.Diagnostics.TraceEventType.Error);
                return null;
            }
        }

        string GetTypeOfEventForLogging(PatientIdentification patient, bool isStartEvent, bool isCancel, string ievid, string ievln)
        {
            string patientSuffix = " for patient CSN='" + patient.PatientCSN + "'";
            if (isCancel)
            {
                return "Canceling existing start event. IEVID='" + ievid + "' IEVLN='" + ievln + "'" + patientSuffix;
            }
            if (isStartEvent)
            {
                return "Filing start event" + patientSuffix;
            }
            return "Filing end event" + patientSuffix;
        }

        /// <summary>
        /// Cancel an event from the server
        /// </summary>
        /// <param name="patient">Patient key</param>
        /// <param name="ievid">Cancel event id</param>
        /// <param name="ievln">Cancel event line</param>
        /// <returns>Whether the server answered the cancel</returns>
        public bool CancelStartEvent(PatientIdentification patient, string ievid, string ievln)
        {
            return FileEvent(patient, true, true, ievid, ievln) != null;
        }

        /// <summary>
        /// End a started event
        /// </summary>
        /// <param name="patient">Patient key</param>
        /// <param name="endTime">Time the server recorded</param>
        public void FileEndEvent(PatientIdentification patient, out DateTime endTime)
        {
            var dbReply = FileEvent(patient, false, false, string.Empty, string.Empty);
            if (dbReply == null)
            {
                endTime = DateTime.MinValue;
                return;
            }

            endTime = GetEventInstant(dbReply.EventInstant);
        }

        DateTime GetEventInstant(DateTime? nullableInstant)
        {
            if ( ! nullableInstant.HasValue)
            {
                // A missing instant maps to DateTime.MaxValue, which is never the MinValue failure
                // signal, so an end with no time still counts as filed.
                return DateTime.MaxValue;
            }

            return nullableInstant.Value;
        }

        /// <summary>
        /// Start a requested event
        /// </summary>
        /// <param name="patient">Patient key</param>
        /// <param name="startTime">Start time returned by server</param>
        /// <returns>Whether we sent a request</returns>
        public Boolean FileStartEvent(PatientIdentification patient, out DateTime startTime, out string username, out string ievid, out string ievln)
        {
            var dbReply = FileEvent(patient, true, false, string.Empty, string.Empty);
            // A start counts as filed only when a reply exists and reports Success. Otherwise the
            // out values are placeholders.
            if (dbReply != null && dbReply.Success)
            {
                startTime = GetEventInstant(dbReply.EventInstant);
                username = dbReply.UserName;
                ievid = dbReply.IEVID;
                ievln = dbReply.IEVLN;
                return true;
            }
            startTime = DateTime.MaxValue;
            username = string.Empty;
            ievid = string.Empty;
            ievln = string.Empty;
            return false;
        }

        public IRemoteRoomAlarmViewModelFactory RemoteRoomAlarmViewModelFactory { get; private set; } = new DefaultRemoteRoomAlarmViewModelFactory();
        #endregion
    }
}
