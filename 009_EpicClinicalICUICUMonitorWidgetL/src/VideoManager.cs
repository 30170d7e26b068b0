/*
 * Keeps one shared registry of camera video displays, keyed by device ID, and moves each display
 * between the view models that want to host it. GetRemoteVideoDisplay and GetLocalVideoDisplay
 * hand out or reuse a display. AddParentView records a candidate host, and TryReparentAfterDelay,
 * TryReparentRemoteVideo and a 3-second retry timer hand a released display to the next candidate.
 * Each display is wrapped in a ManagedVideo that tracks visibility, patient association,
 * conference and mic state, and runs its own cleanup timers. The registry also maintains a
 * per-patient list of cameras in use and notifies per-device subscribers whenever a display
 * changes host.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;
using Epic.Clinical.ICU.ServiceObjects;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;

public class VideoManager : IFindPatientsWithVideo
{
    /// <summary>
    /// Per-device record: the current display, the host that owns it, the candidate hosts, and the
    /// timers that release resources while it stays hidden.
    /// </summary>
    private class ManagedVideo
    {
        /// <summary>
        /// A host that has asked to show this device, together with the callback that inserts the
        /// display into that host's visual tree.
        /// </summary>
        public class PossibleParent : IEquatable<PossibleParent>
        {
            public bool IsWatchlist;

            public Action ReParentAction;

            public VideoHostControlViewModel Parent;

            public string? ConferenceID;

            /// <summary>
            /// Equality looks only at ReParentAction, so two registrations that pass the same
            /// delegate (same target and method) count as one. AddParentView relies on this to skip
            /// duplicates.
            /// </summary>
            public bool Equals(PossibleParent? other)
            {
                if (other == null)
                {
                    return false;
                }
                return ReParentAction == other.ReParentAction;
            }

            public override bool Equals(object? obj)
            {
                if (obj is PossibleParent other)
                {
                    return Equals(other);
                }
                return false;
            }

            public override int GetHashCode()
            {
                // Wrapping the delegate in an anonymous type hashes the same single field that
                // Equals compares, which keeps hashing consistent with equality.
                return new { ReParentAction }.GetHashCode();
            }
        }

        /// <summary>
        /// After 15 minutes hidden, a remote display that is still eligible is disposed through the
        /// manager.
        /// </summary>
        private static readonly TimeSpan FULL_DISPOSE_TIME = TimeSpan.FromMinutes(15.0);

        /// <summary>
        /// After 15 seconds hidden, an eligible remote display is only partially disposed.
        /// </summary>
        private static readonly TimeSpan PARTIAL_DISPOSE_TIME = TimeSpan.FromSeconds(15.0);

        private VideoDisplay? _videoDisplay;

        /// <summary>
        /// Set when the display should raise its loaded events on the next LoadDisplay; LoadDisplay
        /// does nothing while this is false.
        /// </summary>
        public bool NeedsDisplayLoaded;

        private bool _shouldVideoBeShowing;

        private bool _isConnectedTwoWay;

        private bool _HasActiveMicConnectionWhileHidden;

        private PatientIdentification? _Patient;

        private DispatcherTimer _fullDisposeTimer = new DispatcherTimer();

        private DispatcherTimer _partialDisposeTimer = new DispatcherTimer();

        public List<PossibleParent> PossibleParents;

        public VideoHostControlViewModel CurrentParentControl;

        public VideoDisplay? VideoDisplay
        {
            get
            {
                return _videoDisplay;
            }
            // Swapping the display moves the ActualStateUpdated handler from the old instance to
            // the new one, so only the current display can update the mic flag. Setting null, as
            // DisposeVideoDisplay does, also clears that flag.
            set
            {
                if (_videoDisplay != value)
                {
                    if (_videoDisplay != null)
                    {
                        _videoDisplay.ActualStateUpdated -= _videoDisplay_ActualStateUpdated;
                    }
                    _videoDisplay = value;
                    if (_videoDisplay != null)
                    {
                        _videoDisplay.ActualStateUpdated += _videoDisplay_ActualStateUpdated;
                    }
                    RecalculateHasActiveMicConnectionWhileHidden();
                }
            }
        }

        public string ConferenceID { get; set; }

        public DateTime AssociationTime { get; set; } = DateTime.MinValue;

        public bool ShouldVideoBeShowing
        {
            get
            {
                return _shouldVideoBeShowing;
            }
            // Turning visibility on cancels both pending cleanups. Turning it off may start the
            // 15-second partial cleanup, but only when the current host is a watchlist. The
            // patient list is updated only when the value actually changes, which avoids adding or
            // removing the device twice. Setting false reads CurrentParentControl, so a host must
            // be assigned by then.
            set
            {
                bool valueChanged = _shouldVideoBeShowing != value;
                _shouldVideoBeShowing = value;
                if (_shouldVideoBeShowing)
                {
                    StopCleanupTimers();
                    if (valueChanged)
                    {
                        AttachToPatient();
                    }
                }
                else
                {
                    if (valueChanged)
                    {
                        DetachFromPatient();
                    }
                    if (CurrentParentControl.IsWatchList && ShouldBeginVidyoPartialDisposeTimer())
                    {
                        _partialDisposeTimer.Start();
                    }
                }
                RecalculateHasActiveMicConnectionWhileHidden();
            }
        }

        public string DebugInfoText { get; set; } = string.Empty;

        public bool IsConnectedTwoWay
        {
            get
            {
                return _isConnectedTwoWay;
            }
            // Losing the two-way connection starts the partial-dispose countdown whenever the host
            // doesn't use separate feeds and no countdown is already running. The
            // visible-or-watchlist test from ShouldVideoBeShowing is not applied here;
            // IsEligibleForCleanup decides at tick time.
            set
            {
                _isConnectedTwoWay = value;
                if (_isConnectedTwoWay)
                {
                    StopCleanupTimers();
                }
                else if (ShouldBeginVidyoPartialDisposeTimer())
                {
                    RecalculateHasActiveMicConnectionWhileHidden();
                    _partialDisposeTimer.Start();
                }
            }
        }

        public bool HasActiveMicConnectionWhileHidden
        {
            get
            {
                return _HasActiveMicConnectionWhileHidden;
            }
            // Only a real change asks the manager to recompute the application-wide hidden-mic
            // flag across all devices.
            set
            {
                if (_HasActiveMicConnectionWhileHidden != value)
                {
                    _HasActiveMicConnectionWhileHidden = value;
                    EpicVideoManager.RecalculateHiddenVideosWithActiveMic();
                }
            }
        }

        public PatientIdentification? Patient
        {
            get
            {
                return _Patient;
            }
            // Detach must run before the assignment because DetachFromPatient reads Patient. For
            // example, when moving from patient A to B, the device is removed from A's list and
            // then added to B's list if the video is showing.
            set
            {
                if (_Patient != value)
                {
                    DetachFromPatient();
                    _Patient = value;
                    if (ShouldVideoBeShowing)
                    {
                        AttachToPatient();
                    }
                }
            }
        }

        public bool DisableReparent { get; set; }

        private string? DeviceID { get; set; }

        /// <summary>
        /// Hosted form used by the manager. The host is assigned after the chained constructor has
        /// run.
        /// </summary>
        public ManagedVideo(VideoDisplay vd, VideoHostControlViewModel parentControl, string deviceID, PatientIdentification? patient)
            : this(vd, deviceID, patient)
        {
            CurrentParentControl = parentControl;
        }

        /// <summary>
        /// Patient is set while ShouldVideoBeShowing is still false, so its setter does not attach.
        /// The following ShouldVideoBeShowing = true then attaches exactly once. Timer intervals
        /// and tick handlers are wired last.
        /// </summary>
        public ManagedVideo(VideoDisplay vd, string deviceID, PatientIdentification? patient)
        {
            VideoDisplay = vd;
            DeviceID = deviceID;
            Patient = patient;
            NeedsDisplayLoaded = false;
            ShouldVideoBeShowing = true;
            PossibleParents = new List<PossibleParent>();
            _fullDisposeTimer.Interval = FULL_DISPOSE_TIME;
            _fullDisposeTimer.Tick += FullDisposeTimer_Tick;
            _partialDisposeTimer.Interval = PARTIAL_DISPOSE_TIME;
            _partialDisposeTimer.Tick += PartialDisposeTimer_Tick;
        }

        public void LoadDisplay(bool triggerAutoPTZToHome = true)
        {
            // A host that is already showing a dispose error gets no load events.
            if (CurrentParentControl.DisposeRemoteVideoWithError != ErrorEvent.None)
            {
                return;
            }
            if (VideoDisplay != null && NeedsDisplayLoaded)
            {
                // The aspect-ratio event is raised before the loaded event. NeedsDisplayLoaded is
                // not cleared here, so a repeat call raises both events again.
                VideoDisplay.RaiseEvent(new RoutedEventArgs(VideoDisplay.AspectRatioChangedEvent, VideoDisplay));
                VideoDisplay.RaiseEvent(new VideoDisplay.DisplayLoadedArgs(VideoDisplay.DisplayLoadedEvent, VideoDisplay)
                {
                    ShouldTriggerAutoPTZToHome = triggerAutoPTZToHome
                });
            }
        }

        /// <summary>
        /// Hides the video and starts the 15-minute full-dispose countdown. The IsEnabled check
        /// leaves an already running countdown alone.
        /// </summary>
        public void Unparent()
        {
            NeedsDisplayLoaded = false;
            ShouldVideoBeShowing = false;
            if (!_fullDisposeTimer.IsEnabled)
            {
                _fullDisposeTimer.Start();
            }
        }

        public void ForcePartialDispose()
        {
            // Stopping the timer first keeps a pending 15-second tick from acting on the display
            // again.
            _partialDisposeTimer.Stop();
            VideoDisplay?.PartialDispose();
        }

        private void _videoDisplay_ActualStateUpdated(object? sender, VideoStateEventArgs e)
        {
            // When the display or its state is gone, the recalculation could only produce false.
            // If the flag is already false, nothing would change, so it returns early.
            if ((VideoDisplay == null || VideoDisplay.ActualState == null) && !HasActiveMicConnectionWhileHidden)
            {
                return;
            }
            RecalculateHasActiveMicConnectionWhileHidden();
        }

        /// <summary>
        /// The flag is true only for a remote display that is hidden and has a known state with the
        /// mic unmuted. For example, remote, hidden, IsMicMuted false gives true; the same display
        /// shown gives false.
        /// </summary>
        private void RecalculateHasActiveMicConnectionWhileHidden()
        {
            if (VideoDisplay == null || !VideoDisplay.IsRemote)
            {
                HasActiveMicConnectionWhileHidden = false;
            }
            else if (ShouldVideoBeShowing)
            {
                HasActiveMicConnectionWhileHidden = false;
            }
            else if (VideoDisplay.ActualState == null)
            {
                HasActiveMicConnectionWhileHidden = false;
            }
            else
            {
                HasActiveMicConnectionWhileHidden = !VideoDisplay.ActualState.IsMicMuted;
            }
        }

        private void StopCleanupTimers()
        {
            _fullDisposeTimer.Stop();
            _partialDisposeTimer.Stop();
        }

        /// <summary>
        /// Partial cleanup is never scheduled for hosts with separate feeds. Otherwise it is
        /// scheduled only if no countdown is already running, so repeated calls don't restart the
        /// 15 seconds.
        /// </summary>
        private bool ShouldBeginVidyoPartialDisposeTimer()
        {
            if (!CurrentParentControl.SeparateFeeds)
            {
                return !_partialDisposeTimer.IsEnabled;
            }
            return false;
        }

        /// <summary>
        /// Cleanup applies only to a remote display without a two-way connection, and then only if
        /// it is hidden or its host is in privacy mode. Local displays never qualify.
        /// </summary>
        private bool IsEligibleForCleanup()
        {
            if (VideoDisplay == null || !VideoDisplay.IsRemote)
            {
                return false;
            }
            if (IsConnectedTwoWay)
            {
                return false;
            }
            if (!ShouldVideoBeShowing)
            {
                return true;
            }
            return CurrentParentControl.PrivacyMode;
        }

        /// <summary>
        /// Eligibility is checked again at tick time because the state may have changed during the
        /// wait. The timer is stopped either way, so it fires at most once per Start.
        /// </summary>
        private void PartialDisposeTimer_Tick(object? sender, EventArgs e)
        {
            if (IsEligibleForCleanup())
            {
                VideoDisplay.PartialDispose();
            }
            _partialDisposeTimer.Stop();
        }

        private void FullDisposeTimer_Tick(object? sender, EventArgs e)
        {
            if (IsEligibleForCleanup())
            {
                // Disposal goes through the manager by device ID, so the host is also told to
                // unset its remote video.
                EpicVideoManager.DisposeVideoDisplay(VideoDisplay.GetDeviceID());
            }
            _fullDisposeTimer.Stop();
        }

        private void AttachToPatient()
        {
            // Devices without an ID, or videos without a patient, are not tracked.
            if (!string.IsNullOrEmpty(DeviceID))
            {
                PatientIdentification patient = Patient;
                if (patient != null)
                {
                    // The shared patient-to-camera map is locked for every read or write. A device
                    // ID appears at most once in each patient's list.
                    lock (EpicVideoManager._patientRemoteCamerasInUse)
                    {
                        if (EpicVideoManager._patientRemoteCamerasInUse.ContainsKey(patient))
                        {
                            if (!EpicVideoManager._patientRemoteCamerasInUse[patient].Contains(DeviceID))
                            {
                                EpicVideoManager._patientRemoteCamerasInUse[patient].Add(DeviceID);
                            }
                        }
                        else
                        {
                            EpicVideoManager._patientRemoteCamerasInUse.Add(patient, new List<string> { DeviceID });
                        }
                    }
                    AbandonedRemoteRoomAlarmTracker.DeviceAttachedToPatient(patient);
                }
            }
        }

        private void DetachFromPatient()
        {
            if (!string.IsNullOrEmpty(DeviceID))
            {
                PatientIdentification patient = Patient;
                if (patient != null)
                {
                    lock (EpicVideoManager._patientRemoteCamerasInUse)
                    {
                        if (EpicVideoManager._patientRemoteCamerasInUse.ContainsKey(patient))
                        {
                            // The patient's list is kept even when it becomes empty;
                            // PatientHasVideoFeedShown therefore checks Count rather than key
                            // presence.
                            EpicVideoManager._patientRemoteCamerasInUse[patient].Remove(DeviceID);
                        }
                    }
                    AbandonedRemoteRoomAlarmTracker.DeviceDetachedFromPatient(patient);
                }
            }
        }
    }

    /// <summary>
    /// Status pushed to per-device subscribers. ParentUpdated is sent whenever a device's host or
    /// visibility changes.
    /// </summary>
    public enum RemoteVideoStatusMessage
    {
        ParentUpdated = 1
    }

    /// <summary>
    /// Guards creation of the singleton.
    /// </summary>
    private static readonly object threadLock = new object();

    private static VideoManager? _epicVideoManager;

    /// <summary>
    /// Every managed video, keyed by camera device ID. Remote entries stay here after disposal;
    /// local entries are removed.
    /// </summary>
    private Dictionary<string, ManagedVideo> _displayList;

    /// <summary>
    /// Device IDs released by TryReparentAfterDelay that are waiting for the retry timer to offer
    /// them to another host.
    /// </summary>
    private List<string> _recentlyDeparentedVideos;

    /// <summary>
    /// Single-shot 3-second retry timer; its tick stops it before processing the queue.
    /// </summary>
    private DispatcherTimer _tryReparentTimer;

    private Dictionary<string, List<Action<RemoteVideoStatusMessage>>> _messageSubscribers;

    /// <summary>
    /// Optional override hook. When set and it returns true, TryReparentAfterDelay reparents
    /// immediately instead of waiting.
    /// </summary>
    private static System.Func<bool>? _CanIgnoreReparentingDelay = null;

    private static readonly System.Func<bool> _CanIgnoreReparentingDelayDefault = delegate
    {
        return false;
    };

    public static System.Func<bool> CanIgnoreReparentingDelay
    {
        // A null override falls back to a delegate that returns false, so assigning null restores
        // the normal delay.
        private get
        {
            if (_CanIgnoreReparentingDelay != null)
            {
                return _CanIgnoreReparentingDelay;
            }
            return _CanIgnoreReparentingDelayDefault;
        }
        set
        {
            _CanIgnoreReparentingDelay = value;
        }
    }

    public static VideoManager EpicVideoManager
    {
        get
        {
            // Double-checked creation: the lock is taken only while the instance is missing. The
            // alarm tracker is pointed at the instance on the call or calls that found it null.
            if (_epicVideoManager == null)
            {
                lock (threadLock)
                {
                    if (_epicVideoManager == null)
                    {
                        _epicVideoManager = new VideoManager();
                    }
                }
                global::Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels.AbandonedRemoteRoomAlarmTracker.VideoFeedManager = _epicVideoManager;
            }
            return _epicVideoManager;
        }
    }

    /// <summary>
    /// Patient to device IDs with an attached, showing camera. ManagedVideo reaches this through
    /// the singleton and always locks it.
    /// </summary>
    private Dictionary<PatientIdentification, List<string>> _patientRemoteCamerasInUse { get; set; } = new Dictionary<PatientIdentification, List<string>>();

    public VideoManager()
    {
        _displayList = new Dictionary<string, ManagedVideo>();
        _messageSubscribers = new Dictionary<string, List<Action<RemoteVideoStatusMessage>>>();
        _recentlyDeparentedVideos = new List<string>();
        _tryReparentTimer = new DispatcherTimer();
        _tryReparentTimer.Tick += _tryReparentTimer_Tick;
        // Start is left to TryReparentAfterDelay.
        _tryReparentTimer.Interval = TimeSpan.FromSeconds(3.0);
    }

    /// <summary>
    /// Sets the application flag to true as soon as one managed video reports an unmuted hidden
    /// mic, and to false only after all of them were checked. Without an application shell it does
    /// nothing.
    /// </summary>
    internal void RecalculateHiddenVideosWithActiveMic()
    {
        if (LayoutControls.AppShell.App == null)
        {
            return;
        }
        foreach (ManagedVideo value in _displayList.Values)
        {
            if (value.HasActiveMicConnectionWhileHidden)
            {
                LayoutControls.AppShell.App.HasHiddenVideosWithActiveMic = true;
                return;
            }
        }
        LayoutControls.AppShell.App.HasHiddenVideosWithActiveMic = false;
    }

    /// <summary>
    /// Hands a host a remote display for a camera, taking it away from another host if needed. A
    /// request with an older association time than the device already holds, and that conflicts on
    /// conference, gets a camera-removed error and null. A watchlist request can't take a showing
    /// display from a non-watchlist host. videoTransferredState carries the previous host's state
    /// when a showing display is moved.
    /// </summary>
    public VideoDisplay GetRemoteVideoDisplay(VDCamera cam, string? conferenceID, bool isWatchlist, VideoHostControlViewModel parentControl, DateTime cameraAssociationTime, PatientIdentification? patient, out VideoTransferredState? videoTransferredState)
    {
        videoTransferredState = null;
        // The rejection needs all three parts: the device exists, its conference conflicts (a
        // candidate with another ID, or hidden under another ID), and the stored time is newer.
        // For example, stored time t=5, request time t=3 and another conference means the request
        // is refused.
        if (_displayList.ContainsKey(cam.DeviceID) && (HasParentWithADifferentConference(_displayList[cam.DeviceID], conferenceID) || (!_displayList[cam.DeviceID].ShouldVideoBeShowing && _displayList[cam.DeviceID].ConferenceID != conferenceID)) && _displayList[cam.DeviceID].AssociationTime > cameraAssociationTime)
        {
            parentControl.CameraRemovedError();
            return null;
        }
        // Only the first queued device that this host currently owns gets privacy turned on and is
        // dropped from the retry queue.
        for (int i = 0; i < _recentlyDeparentedVideos.Count; i++)
        {
            String deviceID = _recentlyDeparentedVideos[i];
            if (_displayList.ContainsKey(deviceID) && _displayList[deviceID].CurrentParentControl == parentControl)
            {
                _displayList[deviceID].CurrentParentControl.PrivacyOn();
                _recentlyDeparentedVideos.Remove(deviceID);
                break;
            }
        }
        // Before reuse, other conferencing remote displays in the same conference are torn down,
        // and candidate hosts of this device from other conferences are released.
        DestroyDisplaysInConferenceWhenUsingConferencing(conferenceID, cam.DeviceID);
        RemovePossibleParentsWithDifferentConferenceID(conferenceID, cam.DeviceID);
        if (_displayList.ContainsKey(cam.DeviceID))
        {
            ManagedVideo managedVideo = _displayList[cam.DeviceID];
            if (managedVideo.ShouldVideoBeShowing)
            {
                // A watchlist host never takes a showing display from a regular host.
                if (isWatchlist && !managedVideo.CurrentParentControl.IsWatchList)
                {
                    return null;
                }
                // The old host's state is captured before it is switched into privacy. The display
                // is flagged as moving before its unparent callback runs.
                videoTransferredState = managedVideo?.CurrentParentControl?.GetStateToTransfer();
                if (managedVideo.VideoDisplay != null)
                {
                    managedVideo.VideoDisplay.IsMovingToAnotherParent = true;
                }
                managedVideo?.CurrentParentControl?.PrivacyOn();
                managedVideo?.VideoDisplay?.UnParentMe?.Invoke();
                parentControl.PrivacyMode = false;
                // A showing display that moves into another conference is disposed. Its
                // ManagedVideo stays registered, and a new display is created further down.
                if (managedVideo.ConferenceID != conferenceID)
                {
                    DisposeVideoDisplay(cam.DeviceID);
                    managedVideo.ConferenceID = conferenceID;
                }
            }
            // The old host goes into privacy only if it is not showing any other video.
            // DisableReparent is set around the call so that TryReparentRemoteVideo returns early
            // if it is reached during it.
            if (!managedVideo.ShouldVideoBeShowing && managedVideo.CurrentParentControl != null && !IsParentShowingVideo(managedVideo.CurrentParentControl))
            {
                managedVideo.DisableReparent = true;
                managedVideo.CurrentParentControl.PrivacyOn();
                managedVideo.DisableReparent = false;
            }
            // Ownership moves to the requester, the other candidate hosts unset their remote
            // video, and the device leaves the retry queue.
            if (managedVideo.CurrentParentControl != parentControl)
            {
                SwitchParents(managedVideo, parentControl);
                UnSetupOtherParents(cam.DeviceID, parentControl);
                _recentlyDeparentedVideos.Remove(cam.DeviceID);
            }
            if (!managedVideo.ShouldVideoBeShowing && managedVideo.ConferenceID != conferenceID)
            {
                DisposeVideoDisplay(cam.DeviceID);
            }
            // The patient is set before visibility so that the setter moves the device between
            // patient lists. ShouldVideoBeShowing = true then stops cleanup timers and attaches if
            // the video was hidden.
            managedVideo.Patient = patient;
            managedVideo.ConferenceID = conferenceID;
            managedVideo.NeedsDisplayLoaded = true;
            managedVideo.ShouldVideoBeShowing = true;
            SendMessageToSubscribers(cam.DeviceID, RemoteVideoStatusMessage.ParentUpdated);
            // The association time only moves forward, so a later stale request still fails the
            // first check.
            if (cameraAssociationTime > managedVideo.AssociationTime)
            {
                managedVideo.AssociationTime = cameraAssociationTime;
            }
            if (managedVideo.VideoDisplay != null)
            {
                return managedVideo.VideoDisplay;
            }
            // The entry may have lost its display to disposal; a new one is created and stored.
            return _displayList[cam.DeviceID].VideoDisplay = CreateVideoDisplay(cam);
        }
        // An unknown device gets a new entry that is already showing and attached to the patient.
        // conferenceID is stored as given, even if null.
        _displayList.Add(cam.DeviceID, new ManagedVideo(CreateVideoDisplay(cam), parentControl, cam.DeviceID, patient)
        {
            ConferenceID = conferenceID!,
            AssociationTime = cameraAssociationTime
        });
        SendMessageToSubscribers(cam.DeviceID, RemoteVideoStatusMessage.ParentUpdated);
        return _displayList[cam.DeviceID].VideoDisplay;
    }

    /// <summary>
    /// Compares the conference ID stored at registration time on each candidate, not the host's
    /// current data.
    /// </summary>
    private bool HasParentWithADifferentConference(ManagedVideo? mvd, string? conferenceID)
    {
        if (mvd == null)
        {
            return false;
        }
        for (int index = mvd.PossibleParents.Count - 1; index >= 0; index--)
        {
            if (mvd.PossibleParents[index].ConferenceID != conferenceID)
            {
                return true;
            }
        }
        return false;
    }

    private bool IsParentShowingVideo(VideoHostControlViewModel currentParent)
    {
        foreach (ManagedVideo value in _displayList.Values)
        {
            if (value.CurrentParentControl == currentParent && value.ShouldVideoBeShowing)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// For each candidate whose host now reports a different conference: if it is the current
    /// showing host, it gets a camera-removed error and the display is disposed; otherwise the host
    /// goes into privacy and loses its remote camera. Candidates stay in the list.
    /// </summary>
    private void RemovePossibleParentsWithDifferentConferenceID(string? conferenceID, string deviceID)
    {
        if (!_displayList.ContainsKey(deviceID))
        {
            return;
        }
        ManagedVideo managedVideo = _displayList[deviceID];
        for (int index = managedVideo.PossibleParents.Count - 1; index >= 0; index--)
        {
            if (managedVideo.PossibleParents[index].Parent.AdditionalData.ConferenceID != conferenceID)
            {
                if (managedVideo.PossibleParents[index].Parent == managedVideo.CurrentParentControl && managedVideo.ShouldVideoBeShowing)
                {
                    managedVideo.PossibleParents[index].Parent.CameraRemovedError();
                    DisposeVideoDisplay(deviceID);
                    continue;
                }
                VideoHostControlViewModel parent = managedVideo.PossibleParents[index].Parent;
                managedVideo.PossibleParents[index].Parent.PrivacyOn();
                parent.RemoteCamera = null;
            }
        }
    }

    /// <summary>
    /// Iterates over a snapshot of keys because disposal can remove entries. Only remote
    /// conferencing displays in the same conference are affected, and never the requesting device
    /// itself.
    /// </summary>
    private void DestroyDisplaysInConferenceWhenUsingConferencing(string? conferenceID, string newDeviceID)
    {
        foreach (string key in _displayList.Keys.ToList())
        {
            ManagedVideo managedVideo = _displayList[key];
            if (managedVideo == null || managedVideo.ConferenceID != conferenceID || managedVideo.VideoDisplay == null || !managedVideo.VideoDisplay.UsesConferencing || !managedVideo.VideoDisplay.IsRemote || newDeviceID == key)
            {
                continue;
            }
            // Every matching display is disposed. A showing display with a host also shows that
            // host a camera-removed error first.
            if (managedVideo.ShouldVideoBeShowing && managedVideo.CurrentParentControl != null)
            {
                managedVideo.CurrentParentControl.CameraRemovedError();
                DisposeVideoDisplay(key);
            }
            else
            {
                DisposeVideoDisplay(key);
            }
        }
    }

    /// <summary>
    /// Mirror of RemovePossibleParentsWithDifferentConferenceID for hosts in the same conference;
    /// released hosts are also asked to refresh their camera list.
    /// </summary>
    public void CleanUpOtherInstancesOfThisConference(string? conferenceID, string devID, DateTime cameraAssociationTime)
    {
        if (!_displayList.ContainsKey(devID))
        {
            return;
        }
        ManagedVideo managedVideo = _displayList[devID];
        if (managedVideo == null)
        {
            return;
        }
        for (int index = managedVideo.PossibleParents.Count - 1; index >= 0; index--)
        {
            if (managedVideo.PossibleParents[index].Parent.AdditionalData.ConferenceID == conferenceID)
            {
                if (managedVideo.PossibleParents[index].Parent == managedVideo.CurrentParentControl && managedVideo.ShouldVideoBeShowing)
                {
                    managedVideo.PossibleParents[index].Parent.CameraRemovedError();
                    DisposeVideoDisplay(devID);
                    continue;
                }
                VideoHostControlViewModel parent = managedVideo.PossibleParents[index].Parent;
                managedVideo.PossibleParents[index].Parent.PrivacyOn();
                parent.ForceViewModelToRefreshCameras();
                parent.RemoteCamera = null;
            }
        }
        if (cameraAssociationTime > managedVideo.AssociationTime)
        {
            managedVideo.AssociationTime = cameraAssociationTime;
        }
        // With no candidates left, the conference ID is reset to empty, so the next request counts
        // as a conference change.
        if (managedVideo.PossibleParents.Count == 0)
        {
            managedVideo.ConferenceID = string.Empty;
        }
    }

    /// <summary>
    /// Returns a display only while it is showing under a watchlist host; otherwise null.
    /// </summary>
    public VideoDisplay? GetRemoteVideoDisplayAlreadyInWatchList(VDCamera cam)
    {
        if (_displayList.ContainsKey(cam.DeviceID))
        {
            ManagedVideo managedVideo = _displayList[cam.DeviceID];
            if (managedVideo.ShouldVideoBeShowing && managedVideo.CurrentParentControl.IsWatchList)
            {
                return managedVideo?.VideoDisplay;
            }
        }
        return null;
    }

    /// <summary>
    /// Called by the current host when it releases the display. It passes the display to the first
    /// registered candidate in the same conference; with no candidates, it unparents. If the first
    /// candidate is in another conference, nothing happens.
    /// </summary>
    public void TryReparentRemoteVideo(string devID, VideoHostControlViewModel parent)
    {
        if (LayoutControls.AppShell.App?.UsingKeystrokeLoginDevice ?? false)
        {
            MonitorUtilities.TryRestoreFocusToWindow(System.Windows.Application.Current.MainWindow);
        }
        // Requests from hosts that no longer own the device are ignored.
        if (!_displayList.ContainsKey(devID) || _displayList[devID].CurrentParentControl != parent)
        {
            return;
        }
        ManagedVideo managedVideo = _displayList[devID];
        if (managedVideo.DisableReparent)
        {
            return;
        }
        if (managedVideo.PossibleParents.Any())
        {
            ManagedVideo.PossibleParent possibleParent = managedVideo.PossibleParents.First();
            if (parent.AdditionalData.ConferenceID == possibleParent.Parent.AdditionalData.ConferenceID)
            {
                ParentRemoteVideo(devID, possibleParent);
                _recentlyDeparentedVideos.Remove(devID);
            }
        }
        else
        {
            UnparentVideoDisplay(devID, parent);
        }
    }

    /// <summary>
    /// Moves the display into a candidate host and makes it visible and muted. When a conferencing
    /// display has to switch conference and the candidate has a camera, the display is rebuilt and
    /// the new host's properties are synced to it first.
    /// </summary>
    private void ParentRemoteVideo(string devID, ManagedVideo.PossibleParent newParent)
    {
        if (!_displayList.ContainsKey(devID))
        {
            return;
        }
        if (_displayList[devID].VideoDisplay != null && _displayList[devID].VideoDisplay.UsesConferencing && _displayList[devID].ConferenceID != newParent.ConferenceID && newParent.Parent.RemoteCamera != null)
        {
            _displayList[devID].VideoDisplay.DisposeDisplay(dispose: true);
            _displayList[devID].VideoDisplay = CreateVideoDisplay(newParent.Parent.RemoteCamera);
            newParent.Parent.SyncPropertiesToRemoteVideoDisplay(_displayList[devID].VideoDisplay, newParent.Parent.RemoteCamera);
            _displayList[devID].ConferenceID = newParent.ConferenceID;
        }
        // The candidate's callback inserts the display into its tree before ownership and privacy
        // state are switched.
        newParent.ReParentAction();
        SwitchParents(_displayList[devID], newParent.Parent);
        UnSetupOtherParents(devID, newParent.Parent);
        _displayList[devID].CurrentParentControl?.PrivacyOff();
        if (_displayList[devID].VideoDisplay != null)
        {
            _displayList[devID].VideoDisplay.EndPrivacyMode();
            _displayList[devID].VideoDisplay.Visibility = Visibility.Visible;
            _displayList[devID].VideoDisplay.Mute = true;
            // NeedsDisplayLoaded must be set before LoadDisplay, which raises the loaded events
            // only when it is true.
            _displayList[devID].NeedsDisplayLoaded = true;
        }
        LoadDisplay(devID);
        _displayList[devID].VideoDisplay?.RaiseEvent(new RoutedEventArgs(MonitorView.Widget.RequestWidgetResizeEvent));
        _displayList[devID].ShouldVideoBeShowing = true;
        SendMessageToSubscribers(devID, RemoteVideoStatusMessage.ParentUpdated);
    }

    /// <summary>
    /// Hides the display now and queues the device for the 3-second retry timer instead of
    /// reparenting immediately, unless the override hook allows skipping the wait. Only the current
    /// host of a showing video can start this.
    /// </summary>
    public void TryReparentAfterDelay(string devID, VideoHostControlViewModel parent)
    {
        if (CanIgnoreReparentingDelay?.Invoke() ?? false)
        {
            TryReparentRemoteVideo(devID, parent);
            return;
        }
        if (LayoutControls.AppShell.App?.UsingKeystrokeLoginDevice ?? false)
        {
            MonitorUtilities.TryRestoreFocusToWindow(System.Windows.Application.Current.MainWindow);
        }
        if (_displayList.ContainsKey(devID) && _displayList[devID].ShouldVideoBeShowing)
        {
            bool isRemote = false;
            if (_displayList[devID].VideoDisplay != null && _displayList[devID].VideoDisplay.IsRemote)
            {
                isRemote = true;
            }
            if (_displayList[devID].CurrentParentControl == parent)
            {
                _displayList[devID].DebugInfoText = parent.DebugInfoText;
                // Unparent also starts the 15-minute full-dispose countdown, which is cancelled if
                // the display is shown again before it fires.
                _displayList[devID].Unparent();
                if (isRemote)
                {
                    SendMessageToSubscribers(devID, RemoteVideoStatusMessage.ParentUpdated);
                }
                _recentlyDeparentedVideos.Add(devID);
                // Every call restarts the retry timer, so the 3 seconds count from the most recent
                // release.
                _tryReparentTimer.Start();
            }
        }
    }

    /// <summary>
    /// Moves a hidden or watchlist-held display to a host that has just registered. Any exception
    /// is logged and leaves the partial state as it is.
    /// </summary>
    private void TryParentRemoteVideoToKnownParent(string devID, ManagedVideo.PossibleParent newParent)
    {
        try
        {
            _displayList[devID].VideoDisplay?.UnParentMe?.Invoke();
            newParent.ReParentAction();
            SwitchParents(_displayList[devID], newParent.Parent);
            // A host in privacy mode takes ownership without playback, mute or mic setup.
            if (!newParent.Parent.PrivacyMode)
            {
                _displayList[devID].CurrentParentControl.PrivacyOff();
                if (_displayList[devID].VideoDisplay != null)
                {
                    // Mute follows the new host's setting, except that watchlist hosts always get
                    // a muted display further down.
                    _displayList[devID].VideoDisplay.Mute = newParent.Parent.Mute;
                    if (_displayList[devID].CurrentParentControl.TransmitAudio)
                    {
                        _displayList[devID].CurrentParentControl.CheckMic();
                    }
                    _displayList[devID].VideoDisplay.Visibility = Visibility.Visible;
                    _displayList[devID].CurrentParentControl.Play();
                    _displayList[devID].CurrentParentControl.HandleLocationChange();
                    _displayList[devID].NeedsDisplayLoaded = true;
                }
            }
            if (newParent.IsWatchlist && _displayList[devID].VideoDisplay != null)
            {
                _displayList[devID].VideoDisplay.Mute = true;
            }
            // Re-adoption doesn't send the camera to its home position.
            LoadDisplay(devID, triggerAutoPTZToHome: false);
            _displayList[devID].VideoDisplay?.RaiseEvent(new RoutedEventArgs(MonitorView.Widget.RequestWidgetResizeEvent));
            _displayList[devID].ShouldVideoBeShowing = true;
            SendMessageToSubscribers(devID, RemoteVideoStatusMessage.ParentUpdated);
            UnSetupOtherParents(devID, newParent.Parent);
            _recentlyDeparentedVideos.Remove(devID);
        }
        catch (System.Exception ex)
        {
            MessageLogging.Log("Exception in VideoManager.TryReparent: " + ex.Message, "", TraceEventType.Error);
        }
    }

    /// <summary>
    /// Registers a host as a candidate for a device that is already managed; unknown devices are
    /// ignored.
    /// </summary>
    public void AddParentView(string devID, string conferenceID, Action addVideoToTree, bool isWatchlist, VideoHostControlViewModel parentVM)
    {
        ManagedVideo.PossibleParent possibleParent = new ManagedVideo.PossibleParent
        {
            ReParentAction = addVideoToTree,
            IsWatchlist = isWatchlist,
            Parent = parentVM,
            ConferenceID = conferenceID
        };
        // Duplicates are detected by callback equality. A new regular host immediately takes the
        // display from a watchlist host, and any new host takes a hidden display.
        if (_displayList.ContainsKey(devID) && !_displayList[devID].PossibleParents.Contains(possibleParent))
        {
            _displayList[devID].PossibleParents.Add(possibleParent);
            if ((_displayList[devID].CurrentParentControl.IsWatchList && !isWatchlist) || !_displayList[devID].ShouldVideoBeShowing)
            {
                TryParentRemoteVideoToKnownParent(devID, possibleParent);
            }
        }
    }

    /// <summary>
    /// Every candidate host except the new owner unsets its remote video.
    /// </summary>
    private void UnSetupOtherParents(string devID, VideoHostControlViewModel newParent)
    {
        if (!_displayList.ContainsKey(devID))
        {
            return;
        }
        for (int i = 0; i < _displayList[devID].PossibleParents.Count; i++)
        {
            if (_displayList.ContainsKey(devID) && _displayList[devID].PossibleParents[i].Parent != newParent)
            {
                _displayList[devID].PossibleParents[i].Parent.UnSetupRemoteVideo();
            }
        }
    }

    /// <summary>
    /// Removes the given host's registration from the device's candidate list.
    /// </summary>
    public void RemovePossibleParent(string devID, VideoHostControlViewModel parent)
    {
        if (!_displayList.ContainsKey(devID))
        {
            return;
        }
        for (int i = 0; i < _displayList[devID].PossibleParents.Count; i++)
        {
            if (_displayList[devID].PossibleParents[i].Parent == parent)
            {
                _displayList[devID].PossibleParents.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Stops first so that the timer fires once per Start. The queue is copied before processing so
    /// the work can't change the list being enumerated, then cleared in full, including devices
    /// that were not reparented.
    /// </summary>
    private void _tryReparentTimer_Tick(object? sender, EventArgs e)
    {
        List<string> list = new List<string>();
        _tryReparentTimer.Stop();
        foreach (string recentlyDeparentedVideo in _recentlyDeparentedVideos)
        {
            list.Add(recentlyDeparentedVideo);
        }
        foreach (string item in list)
        {
            TryReparent(item);
        }
        _recentlyDeparentedVideos.Clear();
    }

    /// <summary>
    /// Offers a queued device to its first candidate. Nothing happens if that candidate already
    /// owns it or is in another conference. With no candidates, the old host goes to privacy and
    /// standby and unsets the video.
    /// </summary>
    private void TryReparent(string devID)
    {
        if (!_displayList.ContainsKey(devID))
        {
            return;
        }
        if (_displayList[devID].PossibleParents.Any())
        {
            ManagedVideo.PossibleParent possibleParent = _displayList[devID].PossibleParents.First();
            if (possibleParent.Parent == _displayList[devID].CurrentParentControl)
            {
                return;
            }
            if (_displayList[devID].CurrentParentControl.AdditionalData.ConferenceID == possibleParent.Parent.AdditionalData.ConferenceID)
            {
                // When the display moves to a watchlist candidate, the releasing host is put into
                // privacy first.
                if (possibleParent.IsWatchlist)
                {
                    _displayList[devID].CurrentParentControl.PrivacyOn();
                }
                ParentRemoteVideo(devID, possibleParent);
            }
        }
        else
        {
            _displayList[devID].CurrentParentControl.PrivacyOn();
            _displayList[devID].CurrentParentControl.AutoPTZRemoteVideoToStandby();
            _displayList[devID].CurrentParentControl.UnSetupRemoteVideo();
        }
    }

    /// <summary>
    /// True only if the patient has at least one attached device; an empty list left by
    /// DetachFromPatient counts as none.
    /// </summary>
    public bool PatientHasVideoFeedShown(PatientIdentification patient)
    {
        lock (EpicVideoManager._patientRemoteCamerasInUse)
        {
            if (EpicVideoManager._patientRemoteCamerasInUse.ContainsKey(patient))
            {
                return EpicVideoManager._patientRemoteCamerasInUse[patient].Count > 0;
            }
            return false;
        }
    }

    /// <summary>
    /// Creates the device's list on first use and ignores an action that is already subscribed.
    /// </summary>
    public void SubscribeRemoteVideoStatusMessages(string devID, Action<RemoteVideoStatusMessage> action)
    {
        lock (_messageSubscribers)
        {
            if (!_messageSubscribers.ContainsKey(devID))
            {
                _messageSubscribers.Add(devID, new List<Action<RemoteVideoStatusMessage>>());
            }
            if (!_messageSubscribers[devID].Contains(action))
            {
                _messageSubscribers[devID].Add(action);
            }
        }
    }

    public void UnSubscribeRemoteVideoStatusMessages(string devID, Action<RemoteVideoStatusMessage> action)
    {
        lock (_messageSubscribers)
        {
            if (!_messageSubscribers.ContainsKey(devID))
            {
                return;
            }
            if (!_messageSubscribers[devID].Contains(action))
            {
                return;
            }
            _messageSubscribers[devID].Remove(action);
        }
    }

    /// <summary>
    /// Subscribers are copied under the lock and called outside it, so a callback can subscribe or
    /// unsubscribe without changing the list being enumerated. A device with no subscribers is
    /// skipped.
    /// </summary>
    private void SendMessageToSubscribers(string devID, RemoteVideoStatusMessage messageType)
    {
        List<Action<RemoteVideoStatusMessage>> subscribers = new List<Action<RemoteVideoStatusMessage>>();
        lock (_messageSubscribers)
        {
            if (!_messageSubscribers.ContainsKey(devID))
            {
                return;
            }
            foreach (Action<RemoteVideoStatusMessage> item in _messageSubscribers[devID])
            {
                subscribers.Add(item);
            }
        }
        foreach (Action<RemoteVideoStatusMessage> subscriber in subscribers)
        {
            subscriber(messageType);
        }
    }

    /// <summary>
    /// Local cameras are taken over by the caller without conflict checks. Patient is cleared so
    /// the device leaves any patient list, and privacy mode is ended on a reused display.
    /// </summary>
    public VideoDisplay? GetLocalVideoDisplay(VDCamera cam, VideoHostControlViewModel parentControl)
    {
        if (_displayList.ContainsKey(cam.DeviceID))
        {
            ManagedVideo managedVideo = _displayList[cam.DeviceID];
            SwitchParents(managedVideo, parentControl);
            _recentlyDeparentedVideos.Remove(cam.DeviceID);
            managedVideo.Patient = null;
            managedVideo.NeedsDisplayLoaded = true;
            managedVideo.ShouldVideoBeShowing = true;
            if (managedVideo.VideoDisplay == null)
            {
                return _displayList[cam.DeviceID].VideoDisplay = CreateVideoDisplay(cam);
            }
            managedVideo.VideoDisplay.EndPrivacyMode();
            return managedVideo.VideoDisplay;
        }
        _displayList.Add(cam.DeviceID, new ManagedVideo(CreateVideoDisplay(cam), parentControl, cam.DeviceID, null));
        return _displayList[cam.DeviceID].VideoDisplay;
    }

    /// <summary>
    /// Only the current host can unparent; calls from other hosts are ignored.
    /// </summary>
    public void UnparentLocalVideoDisplay(string devID, VideoHostControlViewModel parent)
    {
        if (LayoutControls.AppShell.App?.UsingKeystrokeLoginDevice ?? false)
        {
            MonitorUtilities.TryRestoreFocusToWindow(System.Windows.Application.Current.MainWindow);
        }
        if (_displayList.ContainsKey(devID) && _displayList[devID].CurrentParentControl == parent)
        {
            UnparentVideoDisplay(devID, parent);
        }
    }

    /// <summary>
    /// Application closing is the only event handled; a null event is ignored.
    /// </summary>
    public void HandleMonitorEvent(MonitorEvent ev)
    {
        if (ev == null)
        {
            return;
        }
        if (ev.EventType == MonitorEventTypes.AppClosing)
        {
            CleanupAllVideoDisplays();
        }
    }

    /// <summary>
    /// Iterates over a snapshot because disposing a local display removes its entry. Hosts with
    /// separate feeds are not asked to quit.
    /// </summary>
    public void CleanupAllVideoDisplays()
    {
        foreach (KeyValuePair<string, ManagedVideo> item in _displayList.ToList())
        {
            if (!item.Value.CurrentParentControl.SeparateFeeds)
            {
                item.Value.CurrentParentControl.HandleQuit();
            }
            DisposeVideoDisplay(item.Key);
        }
    }

    /// <summary>
    /// Partially disposes every display at once, bypassing eligibility checks.
    /// </summary>
    public void PartialCleanupAllVideoDisplays()
    {
        foreach (KeyValuePair<string, ManagedVideo> item in _displayList.ToList())
        {
            item.Value.ForcePartialDispose();
        }
    }

    /// <summary>
    /// Starts privacy mode on the display before hiding it. Subscribers are notified only for
    /// remote displays.
    /// </summary>
    public void UnparentVideoDisplay(string devID, VideoHostControlViewModel parent)
    {
        if (_displayList.ContainsKey(devID) && _displayList[devID].CurrentParentControl == parent)
        {
            bool isRemote = false;
            ManagedVideo managedVideo = _displayList[devID];
            if (managedVideo != null && managedVideo.VideoDisplay != null && managedVideo.VideoDisplay.IsRemote)
            {
                isRemote = true;
            }
            managedVideo.DebugInfoText = parent.DebugInfoText;
            managedVideo?.VideoDisplay?.StartPrivacyMode();
            managedVideo.Unparent();
            if (isRemote)
            {
                SendMessageToSubscribers(devID, RemoteVideoStatusMessage.ParentUpdated);
            }
        }
    }

    /// <summary>
    /// Remote entries stay registered with a null display, so a later request can rebuild it under
    /// the same record. Local entries are removed entirely.
    /// </summary>
    public void DisposeVideoDisplay(string devID)
    {
        if (!_displayList.ContainsKey(devID))
        {
            return;
        }
        ManagedVideo managedVideo = _displayList[devID];
        if (managedVideo.VideoDisplay != null)
        {
            managedVideo.VideoDisplay.DisposeDisplay(true, true);
            if (managedVideo.VideoDisplay.IsRemote)
            {
                managedVideo.CurrentParentControl.UnSetupRemoteVideo();
            }
            else
            {
                managedVideo.CurrentParentControl.UnSetupLocalVideo();
                _displayList.Remove(devID);
            }
        }
        // Assigning null detaches the state handler and clears the hidden-mic flag.
        managedVideo.VideoDisplay = null;
    }

    /// <summary>
    /// One-shot handler attached at creation. If the display finishes loading while hidden, it is
    /// paused and marked to load again when shown. An unknown sender maps to an empty key and is
    /// ignored if no entry has that key.
    /// </summary>
    private void Vd_DisplayLoaded(object? sender, RoutedEventArgs e)
    {
        string deviceID = "";
        VideoDisplay videoDisplay = sender as VideoDisplay;
        if (videoDisplay != null)
        {
            deviceID = videoDisplay.GetDeviceID();
        }
        if (!_displayList.ContainsKey(deviceID))
        {
            return;
        }
        if (!_displayList[deviceID].ShouldVideoBeShowing)
        {
            _displayList[deviceID].NeedsDisplayLoaded = true;
            _displayList[deviceID].VideoDisplay?.Pause();
        }
        if (_displayList[deviceID].VideoDisplay != null)
        {
            _displayList[deviceID].VideoDisplay.DisplayLoaded -= Vd_DisplayLoaded;
        }
    }

    public void LoadDisplay(string devID, bool triggerAutoPTZToHome = true)
    {
        if (_displayList.ContainsKey(devID))
        {
            _displayList[devID].LoadDisplay(triggerAutoPTZToHome);
        }
    }

    /// <summary>
    /// Unknown devices are ignored; a false value may start the partial-dispose countdown.
    /// </summary>
    public void SetIsConnectedTwoWay(string devID, bool isConnectedTwoWay)
    {
        if (_displayList.ContainsKey(devID))
        {
            _displayList[devID].IsConnectedTwoWay = isConnectedTwoWay;
        }
    }

    /// <summary>
    /// Every host is asked to silence itself unless it shows the given device.
    /// </summary>
    public void SetSingleVideoAsPlaying(string devID)
    {
        foreach (KeyValuePair<string, ManagedVideo> item in _displayList)
        {
            item.Value?.CurrentParentControl?.SilenceIfNotThisDevice(devID);
        }
    }

    /// <summary>
    /// A blank or unknown device ID counts as owned by the caller.
    /// </summary>
    public bool IsCurrentParent(string devID, VideoHostControlViewModel parent)
    {
        if (string.IsNullOrWhiteSpace(devID))
        {
            return true;
        }
        if (!_displayList.ContainsKey(devID))
        {
            return true;
        }
        return _displayList[devID].CurrentParentControl == parent;
    }

    /// <summary>
    /// True only when the device is showing under a different host; blank or unknown IDs and hidden
    /// videos give false.
    /// </summary>
    public bool IsCurrentlyShowingElsewhere(string devID, VideoHostControlViewModel parent)
    {
        if (string.IsNullOrWhiteSpace(devID))
        {
            return false;
        }
        if (!_displayList.ContainsKey(devID))
        {
            return false;
        }
        if (!_displayList[devID].ShouldVideoBeShowing)
        {
            return false;
        }
        return _displayList[devID].CurrentParentControl != parent;
    }

    /// <summary>
    /// Hands a ManagedVideo to a new host. For remote displays, the old host's unique ID goes to
    /// the new host and the old host's ID is cleared; the display takes the new host's scale and
    /// watchlist flag. Either the error state is carried over or the new host's remote error is
    /// cleared.
    /// </summary>
    private static void SwitchParents(ManagedVideo mvd, VideoHostControlViewModel newParent)
    {
        if (mvd.CurrentParentControl == newParent)
        {
            return;
        }
        if (mvd.VideoDisplay != null)
        {
            if (mvd.VideoDisplay.IsRemote)
            {
                newParent.UpdateMemberID(mvd.CurrentParentControl.UniqID);
                mvd.CurrentParentControl.UpdateMemberID("");
            }
            mvd.VideoDisplay.VideoScale = newParent.VideoScale;
            mvd.VideoDisplay.IsWatchList = newParent.IsWatchList;
        }
        if (ShouldTransferErrorState(mvd.CurrentParentControl.DisposeRemoteVideoWithError))
        {
            newParent.DisposeRemoteVideoWithError = mvd.CurrentParentControl.DisposeRemoteVideoWithError;
            newParent.DisposeLocalVideoWithError = mvd.CurrentParentControl.DisposeLocalVideoWithError;
            mvd.CurrentParentControl.HideErrorMessageHeader();
            newParent.RaiseDisposeRemoteVideoError();
        }
        else
        {
            newParent.DisposeRemoteVideoWithError = ErrorEvent.None;
            // Camera-removed and missing-local-camera messages stay on the old host; other headers
            // are hidden.
            if (mvd.CurrentParentControl.ErrorMessageState != VideoErrorMessageState.CameraRemoved && mvd.CurrentParentControl.ErrorMessageState != VideoErrorMessageState.UnableToFindLocalCamera)
            {
                mvd.CurrentParentControl.HideErrorMessageHeader();
            }
        }
        mvd.CurrentParentControl = newParent;
        newParent.UpdateDraggableProperty();
    }

    /// <summary>
    /// Carries over any error except none, conference invite failure, unreachable camera and camera
    /// removed; those stay with the old host.
    /// </summary>
    private static bool ShouldTransferErrorState(ErrorEvent disposeRemoteVideoWithError)
    {
        if (disposeRemoteVideoWithError == ErrorEvent.None)
        {
            return false;
        }
        if (disposeRemoteVideoWithError == ErrorEvent.UnableInviteConferenceError)
        {
            return false;
        }
        if (disposeRemoteVideoWithError == ErrorEvent.CouldNotReachCamera)
        {
            return false;
        }
        if (disposeRemoteVideoWithError == ErrorEvent.CameraRemovedError)
        {
            return false;
        }
        return true;
    }

    private VideoDisplay CreateVideoDisplay(VDCamera cam)
    {
        // The camera type string is compared with the numeric value of the enum as text; every
        // other type gets an external display.
        VideoDisplay videoDisplay = (cam.CoercedCameraType == ((int)VDCameraTypes.CameraType.WebVideoDisplay).ToString()) ? new WebVideoDisplay(cam) : ((VideoDisplay)new ExternalVideoDisplay(cam));
        // The loaded handler removes itself after the first load.
        videoDisplay.DisplayLoaded += Vd_DisplayLoaded;
        return videoDisplay;
    }
}
