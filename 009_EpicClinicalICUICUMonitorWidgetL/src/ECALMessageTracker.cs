/*
 * Keeps mic mute, speaker mute and output volume in step between the host and an embedded web page
 * that exchanges JSON messages through an ISetWebPageVolume. Set calls record an expected state
 * and, once integrated, post commands that are tracked by correlation ID until answered.
 * ProcessMessage parses incoming text, checks the client ID and routes each type to a handler that
 * updates the page-reported state. Three resend methods, called repeatedly, retry unanswered
 * commands, re-send values the page has not matched, and re-send values a response contradicted.
 * Commands flow only after an accepted initialize message and an INTEGRATED state update.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Holds two ECALState snapshots: ExpectedState for what the host wants and ActualState for
    /// what the page last reported. It also holds two lookup tables of commands awaiting a
    /// response, which are read and changed only under messageLock.
    /// </summary>
    internal class ECALMessageTracker
    {
        /// <summary>
        /// Wire values for mute states. Property values from the page are upper-cased before being
        /// compared with these.
        /// </summary>
        private const string VALUE_MUTED = "MUTED";
        private const string VALUE_UNMUTED = "UNMUTED";
        /// <summary>
        /// Property names used in state updates from the page and in request and command-response
        /// messages. Incoming names are upper-cased before matching.
        /// </summary>
        private const string PROPERTY_AUDIOOUTPUTSTATE = "AUDIO_OUTPUT_STATE";
        private const string PROPERTY_AUDIOOUTPUTVOLUME = "AUDIO_OUTPUT_VOLUME";
        private const string PROPERTY_AUDIOINPUTSTATE = "AUDIO_INPUT_STATE";

        /// <summary>
        /// Suggested actions the page may attach to an error message. ProcessErrorMessage matches
        /// them after upper-casing, and anything else gets an unknown-action reply.
        /// </summary>
        private const string SUGGESTEDACTION_RELOAD = "RELOAD";
        private const string SUGGESTEDACTION_NONE = "NONE";

        /// <summary>
        /// Command names that key LastOpenMessagesByCommand, so at most one latest open command per
        /// name is held there. IsValidCommandRejection also switches on them.
        /// </summary>
        private const string COMMAND_AUDIOOUTPUT = "SET_AUDIO_OUTPUT_STATE";
        private const string COMMAND_AUDIOINPUT = "SET_AUDIO_INPUT_STATE";
        private const string COMMAND_AUDIOOUTPUTVOLUME = "SET_AUDIO_OUTPUT_VOLUME";

        /// <summary>
        /// Integration states as sent by the page in current state updates and echoed back by
        /// GetIntegrationStatus. They are matched exactly, without upper-casing.
        /// </summary>
        private const string INTEGRATIONSTATE_INITIALIZING = "INITIALIZING";
        private const string INTEGRATIONSTATE_INTEGRATED = "INTEGRATED";
        private const string INTEGRATIONSTATE_CAMERAUNAVAILABLE = "UNAVAILABLE";

        //How long to wait for the confirmation of the actual state to match the expected state.
        private static TimeSpan ACTUAL_STATE_WAIT_INTERVAL = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Backing store for SessionID. Because it is static, one value is shared by every tracker
        /// in the process until something assigns or regenerates it.
        /// </summary>
        private static String _SessionID;

        /// <summary>
        /// The identifier the page must echo back on every message. Each assignment also registers
        /// the new value with the validator from VolumeSetter, which later decides in
        /// ValidateClientID and in the initialize path whether the ID is still acceptable.
        /// </summary>
        public String ClientID
        {
            get { return _ClientID; }
            set
            {
                _ClientID = value;
                VolumeSetter.GetClientIDValidator().TrackClientID(_ClientID);
            }
        }
        /// <summary>
        /// Drives the handshake. A new tracker starts at NotIntegrated, the enum's default. An
        /// accepted initialize message moves it to Initializing, and current state updates move it
        /// among Initializing, Integrated and CameraUnavailable.
        /// </summary>
        private IntegrationStatus CurrentIntegrationStatus { get; set; }
        /// <summary>
        /// What the host wants the page to apply. The Set methods change it, and every outgoing
        /// command takes its value from here at the moment of sending.
        /// </summary>
        internal ECALState ExpectedState { get; private set; } = new ECALState();
        /// <summary>
        /// What the page last reported. Both mutes start true, so until the page reports otherwise
        /// any expected unmute counts as a mismatch to be sent. Reset replaces it with a copy of
        /// ExpectedState.
        /// </summary>
        internal ECALState ActualState { get; private set; } = new ECALState { IsMicMuted = true, IsOutputMuted = true };
        private string _ClientID = String.Empty;

        /// <summary>
        /// When each kind of command was last posted, with MinValue meaning never.
        /// HasBeenLongEnoughInternal treats MinValue as ready to send; otherwise it waits
        /// ACTUAL_STATE_WAIT_INTERVAL after the last send.
        /// </summary>
        private DateTime LastVolumeSentInstant { get; set; } = DateTime.MinValue;
        private DateTime LastMicMutedSentInstant { get; set; } = DateTime.MinValue;
        private DateTime LastOutputMutedSentInstant { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Set when the page reports the camera unavailable, so the error shown then is cleared on
        /// the next INTEGRATED report, and only once.
        /// </summary>
        private bool NeedsErrorCleared { get; set; } = false;

        /// <summary>
        /// Both tables hold the same open command objects. OpenMessagesByCorrelationID has every
        /// unanswered command, while LastOpenMessagesByCommand keeps only the newest per command
        /// name. A newer SET_AUDIO_OUTPUT_STATE therefore replaces an older one there, while the
        /// older one stays open by correlation ID.
        /// </summary>
        private Dictionary<string, CommandMessageToWebPage> LastOpenMessagesByCommand { get; set; } = new Dictionary<string, CommandMessageToWebPage>();
        private Dictionary<string, CommandMessageToWebPage> OpenMessagesByCorrelationID { get; set; } = new Dictionary<string, CommandMessageToWebPage>();

        /// <summary>
        /// The single outlet to the host: posting to the page, logging, error reporting, reloads,
        /// ending the session and client ID checks all go through it.
        /// </summary>
        private ISetWebPageVolume VolumeSetter { get; set; }

        /// <summary>
        /// Guards both message tables; every method that touches them takes this lock.
        /// </summary>
        private Object messageLock = new Object();
        /// <summary>
        /// Set by ProcessCommandResponseMessage when a response contradicts the expected value and
        /// nothing newer for that property is in flight. Each Send method clears its own flag,
        /// whichever path calls it.
        /// </summary>
        private bool NeedsResendOutputState { get; set; } = false;
        private bool NeedsResendInputState { get; set; } = false;
        private bool NeedsResendVolume { get; set; } = false;

        /// <summary>
        /// All host interaction goes through the given setter, which every handler calls directly.
        /// </summary>
        public ECALMessageTracker(ISetWebPageVolume webPageVolumeSetter)
        {
            VolumeSetter = webPageVolumeSetter;
        }

        /// <summary>
        /// Created lazily: reading it while it is null or empty generates a fresh GUID string, so
        /// assigning null or an empty string leads to a new ID on the next read. The value goes
        /// back to the page in the initialize response.
        /// </summary>
        internal static String SessionID
        {
            get
            {
                if (String.IsNullOrEmpty(_SessionID))
                {
                    GenerateSessionID();
                }
                return _SessionID;
            }
            set { _SessionID = value; }
        }

        /// <summary>
        /// Replaces the shared session ID with a new GUID in its default 36-character hyphenated
        /// form, through the property setter above.
        /// </summary>
        public static void GenerateSessionID()
        {
            SessionID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// True in every state except NotIntegrated, including Initializing and CameraUnavailable.
        /// While it is false, ProcessMessage ignores every type but the initialize message and logs
        /// nothing for unparsable text.
        /// </summary>
        internal bool HasReceivedInitializationMessage
        {
            get
            {
                return CurrentIntegrationStatus != IntegrationStatus.NotIntegrated;
            }
        }

        /// <summary>
        /// Hooks handed to each outgoing command. When CalculateHasWaitedLongEnoughForState is
        /// assigned, it replaces the built-in timing rule in HasBeenLongEnough entirely. The other
        /// two are only passed through to the command objects.
        /// </summary>
        internal Func<string> GenerateCorrelationID { get; set; }
        internal Func<CommandMessageToWebPage, bool> CalculateNeedsResend { get; set; }
        internal Func<DateTime, DateTime, bool> CalculateHasWaitedLongEnoughForState { get; set; }

        /// <summary>
        /// Commands go to the page only while Integrated; every other status, and any value outside
        /// the enum, yields false. Set calls made earlier only update ExpectedState, and the later
        /// transition to Integrated sends whatever differs.
        /// </summary>
        internal bool ShouldSendCommandsToWebPage
        {
            get
            {
                switch (CurrentIntegrationStatus)
                {
                    case IntegrationStatus.NotIntegrated:
                        return false;
                    case IntegrationStatus.Initializing:
                        return false;
                    case IntegrationStatus.Integrated:
                        return true;
                    case IntegrationStatus.CameraUnavailable:
                        return false;
                }

                return false;
            }
        }

        /// <summary>
        /// Meant to be called repeatedly. For each of the three properties, it re-sends the
        /// expected value only when the page's reported value differs, no command for that property
        /// is still open, and the timing rule in HasBeenLongEnough passes. As a result, this path
        /// never adds a second command on top of an open one.
        /// </summary>
        public void ResendExpectedState()
        {
            if (!ShouldSendCommandsToWebPage)
            {
                return;
            }

            // The order is volume, then mic, then output. Each block is independent, so one call
            // can post up to three commands.
            if (ActualState.Volume != ExpectedState.Volume)
            {
                if (!IsAnotherMessageOutForVolume())
                {
                    // Passes the instant the expected volume changed and the instant a volume
                    // command was last posted. HasBeenLongEnoughInternal requires both to be older
                    // than five seconds, or the command never sent.
                    if (HasBeenLongEnough(ExpectedState.VolumeUpdateInstant, LastVolumeSentInstant))
                    {
                        VolumeSetter.LogMessage("Resending volume command because actual state and expected state do not match, actual state: " + ActualState.Volume + " expected state: " + ExpectedState.Volume, TraceEventType.Error);
                        SendVolume();
                    }
                }
            }

            if (ActualState.IsMicMuted != ExpectedState.IsMicMuted)
            {
                if (!IsAnotherMessageOutForInputMuted())
                {
                    if (HasBeenLongEnough(ExpectedState.MicMutedUpdateInstant, LastMicMutedSentInstant))
                    {
                        // Both values are spelled out only for the log line.
                        String expectedState = ExpectedState.IsMicMuted ? VALUE_MUTED : VALUE_UNMUTED;
                        String actualState = ActualState.IsMicMuted ? VALUE_MUTED : VALUE_UNMUTED;
                        VolumeSetter.LogMessage("Resending input state command because actual state and expected state do not match, actual state: " + actualState + " expected state: " + expectedState, TraceEventType.Error);
                        SendMicMutedState();
                    }
                }
            }

            if (ActualState.IsOutputMuted != ExpectedState.IsOutputMuted)
            {
                if (!IsAnotherMessageOutForOutputMuted())
                {
                    if (HasBeenLongEnough(ExpectedState.OutputMutedUpdateInstant, LastOutputMutedSentInstant))
                    {
                        String expectedState = ExpectedState.IsOutputMuted ? VALUE_MUTED : VALUE_UNMUTED;
                        String actualState = ActualState.IsOutputMuted ? VALUE_MUTED : VALUE_UNMUTED;
                        VolumeSetter.LogMessage("Resending output state command because actual state and expected state do not match, actual state: " + actualState + " expected state: " + expectedState, TraceEventType.Error);
                        SendOutputState();
                    }
                }
            }
        }

        /// <summary>
        /// Retries unanswered commands, again only while Integrated. Each open message decides
        /// through NeedsResend whether it is due. A due message already at its retry limit is
        /// logged and dropped; any other due message is posted again with a new send time and an
        /// incremented retry count.
        /// </summary>
        public void ResendMessagesWithoutAResponse()
        {
            if (!ShouldSendCommandsToWebPage)
            {
                return;
            }

            lock (messageLock)
            {
                // Correlation IDs are collected and removed after the loop, because removing from
                // a Dictionary while enumerating its Values throws InvalidOperationException.
                var commandsToStopTracking = new List<string>();

                foreach (var value in OpenMessagesByCorrelationID.Values)
                {
                    if (value.NeedsResend())
                    {
                        if (value.AtMaxRetries())
                        {
                            //Stop tracking and alert of trouble
                            VolumeSetter.LogMessage("Maximum number of retries for sending: " + value.ToString(), TraceEventType.Error);
                            commandsToStopTracking.Add(value.CorrelationId);
                            continue;
                        }

                        VolumeSetter.LogMessage("Resending command " + value.Command + " that hasn't gotten a response", TraceEventType.Warning);
                        // The same object is posted again with its same correlation ID, so a late
                        // response to any attempt closes it.
                        VolumeSetter.PostMessage(value.ToString());
                        value.LastSentInstant = DateTime.UtcNow;
                        value.Retries++;
                    }
                }

                foreach (var correlationID in commandsToStopTracking)
                {
                    // Dropping also clears the by-command entry when this was the latest command
                    // of its kind, which lets ResendExpectedState send a fresh one later.
                    StopTrackingMessage(correlationID);
                }
            }
        }

        /// <summary>
        /// Re-sends properties whose command response contradicted ExpectedState, using the current
        /// expected values. Unlike the other two resend paths, it does not check
        /// ShouldSendCommandsToWebPage.
        /// </summary>
        public void ResendCommandsWithPreviousInvalidResponses()
        {
            if (NeedsResendOutputState)
            {
                SendOutputState();
            }

            if (NeedsResendInputState)
            {
                SendMicMutedState();
            }

            if (NeedsResendVolume)
            {
                SendVolume();
            }
        }

        /// <summary>
        /// The range is inclusive: 0 and 100 are accepted, while 101 or -1 throws
        /// ArgumentException. An unchanged value returns early, so no redundant command is tracked
        /// or posted.
        /// </summary>
        public void SetVolume(int volume)
        {
            if ((volume < 0) || (volume > 100))
            {
                throw new ArgumentException("Volume outside of bounds [0,100]");
            }

            if (this.ExpectedState.Volume == volume)
            {
                return;
            }

            this.ExpectedState.Volume = volume;
            // When not integrated, the new value waits in ExpectedState.
            // ProcessCurrentStateProperties sends it on the transition into Integrated.
            if (ShouldSendCommandsToWebPage)
            {
                SendVolume();
            }
        }

        /// <summary>
        /// Same pattern as SetVolume: record the wish, return early if it is unchanged, and post
        /// only when commands are allowed.
        /// </summary>
        public void SetOutputMute(bool isMuted)
        {
            if (this.ExpectedState.IsOutputMuted == isMuted)
            {
                return;
            }

            this.ExpectedState.IsOutputMuted = isMuted;
            if (ShouldSendCommandsToWebPage)
            {
                SendOutputState();
            }
        }

        /// <summary>
        /// Mic counterpart of SetOutputMute. The command carries the expected mic state, not the
        /// argument directly.
        /// </summary>
        public void SetInputMute(bool isMuted)
        {
            if (this.ExpectedState.IsMicMuted == isMuted)
            {
                return;
            }

            this.ExpectedState.IsMicMuted = isMuted;

            if (ShouldSendCommandsToWebPage)
            {
                SendMicMutedState();
            }
        }

        /// <summary>
        /// Starts the handshake over: status returns to NotIntegrated and every open command is
        /// forgotten. Copying ExpectedState into ActualState means no property looks mismatched
        /// until the page reports real values again.
        /// </summary>
        public void Reset()
        {
            CurrentIntegrationStatus = IntegrationStatus.NotIntegrated;
            ActualState = ExpectedState.Clone();

            lock (messageLock)
            {
                LastOpenMessagesByCommand.Clear();
                OpenMessagesByCorrelationID.Clear();
            }
        }


        /// <summary>
        /// Records the volume the page reported and notifies the host only when it actually
        /// changed, so repeated identical state updates raise no change notification.
        /// </summary>
        private void SetActualStateVolume(int volume)
        {
            bool stateChanged = false;
            if (ActualState.Volume != volume)
            {
                stateChanged = true;
            }
            ActualState.Volume = volume;

            if (stateChanged)
            {
                VolumeSetter.ActualStateChanged();
            }
        }

        /// <summary>
        /// Output-mute counterpart of SetActualStateVolume, with the same change-only notification.
        /// </summary>
        private void SetActualStateOutputMute(bool mute)
        {
            bool stateChanged = false;
            if (ActualState.IsOutputMuted != mute)
            {
                stateChanged = true;
            }
            ActualState.IsOutputMuted = mute;

            if (stateChanged)
            {
                VolumeSetter.ActualStateChanged();
            }
        }

        /// <summary>
        /// Mic-mute counterpart of SetActualStateVolume, with the same change-only notification.
        /// </summary>
        private void SetActualStateInputMute(bool mute)
        {
            bool stateChanged = false;
            if (ActualState.IsMicMuted != mute)
            {
                stateChanged = true;
            }
            ActualState.IsMicMuted = mute;

            if (stateChanged)
            {
                VolumeSetter.ActualStateChanged();
            }
        }


        /// <summary>
        /// Timing gate for ResendExpectedState. It uses the injected rule when one is assigned, and
        /// the built-in one otherwise.
        /// </summary>
        private bool HasBeenLongEnough(DateTime expectedLastSet, DateTime updateCommandLastSent)
        {
            if (CalculateHasWaitedLongEnoughForState != null)
            {
                return CalculateHasWaitedLongEnoughForState(expectedLastSet, updateCommandLastSent);
            }

            return HasBeenLongEnoughInternal(expectedLastSet, updateCommandLastSent);
        }

        /// <summary>
        /// True only when the expected value changed more than five seconds ago and either no
        /// command of that kind was ever posted or the last one went out more than five seconds
        /// ago. Example: with the expected value set at t=0, the last command at t=2 and now at
        /// t=6, the ages are 6 and 4, so it returns false. At t=7.5 both ages exceed 5, so it
        /// returns true. A last-send time in the future returns false.
        /// </summary>
        private bool HasBeenLongEnoughInternal(DateTime expectedLastSet, DateTime updateCommandLastSent)
        {
            DateTime now = DateTime.UtcNow;
            if (HasBeenLongEnough(expectedLastSet))
            {
                if (updateCommandLastSent == DateTime.MinValue)
                {
                    return true;
                }
                else if (updateCommandLastSent > now)
                {
                    return false;
                }
                else if (now - updateCommandLastSent > ACTUAL_STATE_WAIT_INTERVAL)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A never-set expected time (MinValue) or one in the future counts as not long enough. So
        /// does an age of exactly five seconds, because the comparison is strictly greater.
        /// </summary>
        private bool HasBeenLongEnough(DateTime expectedLastSet)
        {
            DateTime now = DateTime.UtcNow;
            if (expectedLastSet == DateTime.MinValue)
            {
                return false;
            }
            else if (expectedLastSet > now)
            {
                return false;
            }
            else if (now - expectedLastSet > ACTUAL_STATE_WAIT_INTERVAL)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers a command before it is posted. A correlation ID already in use is replaced,
        /// repeatedly if needed, through the message's own GetNewCorrelationID. The retry count and
        /// send time are reset here, so re-tracking an object starts its retries over.
        /// </summary>
        private void TrackMessage(CommandMessageToWebPage message)
        {
            lock (messageLock)
            {
                while (OpenMessagesByCorrelationID.ContainsKey(message.CorrelationId))
                {
                    message.GetNewCorrelationID();
                }

                // Checked after the ID loop but before either table changes, so a message without
                // a command is never stored.
                if (String.IsNullOrEmpty(message.Command))
                {
                    throw new Exception("A command message must have a command");
                }

                message.Retries = 0;
                message.LastSentInstant = DateTime.UtcNow;

                OpenMessagesByCorrelationID.Add(message.CorrelationId, message);
                // Newest wins: an older open command with the same name stays in
                // OpenMessagesByCorrelationID but no longer counts as the latest.
                if (!LastOpenMessagesByCommand.ContainsKey(message.Command))
                {
                    LastOpenMessagesByCommand.Add(message.Command, message);
                }
                else
                {
                    LastOpenMessagesByCommand[message.Command] = message;
                }
            }
        }
        /// <summary>
        /// Closes an open command. It returns false when the ID is not open, for example when it
        /// was already answered, dropped at max retries or cleared by Reset. A null or empty ID
        /// throws ArgumentException.
        /// </summary>
        private bool StopTrackingMessage(string correlationID)
        {
            if (String.IsNullOrEmpty(correlationID))
            {
                throw new ArgumentException("Must specify a correlationID");
            }

            lock (messageLock)
            {
                if (!OpenMessagesByCorrelationID.ContainsKey(correlationID))
                {
                    return false;
                }

                var message = OpenMessagesByCorrelationID[correlationID];
                OpenMessagesByCorrelationID.Remove(correlationID);
                // The by-command entry is removed only when it points at this same correlation ID.
                // Example: commands A then B are sent for output state. A response to A closes A
                // but leaves B as the latest, so IsAnotherMessageOutForOutputMuted still reports
                // true.
                if ((message != null)
                    && !String.IsNullOrEmpty(message.Command)
                    && LastOpenMessagesByCommand.ContainsKey(message.Command)
                    && LastOpenMessagesByCommand[message.Command].CorrelationId == correlationID)
                {
                    LastOpenMessagesByCommand.Remove(message.Command);
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up an open command without closing it. It returns null when the ID is unknown or
        /// the stored message has no command, and a null or empty ID throws ArgumentException.
        /// </summary>
        private CommandMessageToWebPage GetCommandForCorrelationID(string correlationID)
        {
            if (String.IsNullOrEmpty(correlationID))
            {
                throw new ArgumentException("Must specify a correlationID");
            }

            lock (messageLock)
            {
                if (OpenMessagesByCorrelationID.ContainsKey(correlationID))
                {
                    var message = OpenMessagesByCorrelationID[correlationID];

                    if (message != null && !String.IsNullOrEmpty(message.Command))
                    {
                        return message;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// These three ask whether a newest command of one kind is still open. Callers use the
        /// answer to avoid stacking a second command on one in flight.
        /// </summary>
        private bool IsAnotherMessageOutForOutputMuted()
        {
            return HasMessageOutForCommand(COMMAND_AUDIOOUTPUT);
        }
        private bool IsAnotherMessageOutForVolume()
        {
            return HasMessageOutForCommand(COMMAND_AUDIOOUTPUTVOLUME);
        }
        private bool IsAnotherMessageOutForInputMuted()
        {
            return HasMessageOutForCommand(COMMAND_AUDIOINPUT);
        }
        /// <summary>
        /// False when the name has no entry or a null entry, and true otherwise.
        /// </summary>
        private bool HasMessageOutForCommand(String command)
        {
            lock (messageLock)
            {
                if (!LastOpenMessagesByCommand.ContainsKey(command))
                {
                    return false;
                }

                if (LastOpenMessagesByCommand[command] == null)
                {
                    return false;
                }

                return true;
            }

        }
        /// <summary>
        /// The Send methods share one shape: build the command from ExpectedState at this moment,
        /// track it before posting so its response can be matched, stamp the send time used by the
        /// timing rule, post it, and clear the matching resend flag.
        /// </summary>
        private void SendOutputState()
        {
            var commandMessage = new SetOutputMuteMessage(ExpectedState.IsOutputMuted)
            {
                GenerateNewCorrelationID = GenerateCorrelationID,
                CalculateNeedsResend = CalculateNeedsResend
            };
            TrackMessage(commandMessage);
            LastOutputMutedSentInstant = DateTime.UtcNow;
            VolumeSetter.PostMessage(commandMessage.ToString());
            NeedsResendOutputState = false;
        }
        /// <summary>
        /// Volume variant. The value sent is whatever ExpectedState.Volume holds now, not
        /// necessarily the value a caller once passed.
        /// </summary>
        private void SendVolume()
        {
            var commandMessage = new SetOutputVolumeMessage(ExpectedState.Volume)
            {
                GenerateNewCorrelationID = GenerateCorrelationID,
                CalculateNeedsResend = CalculateNeedsResend
            };
            TrackMessage(commandMessage);
            LastVolumeSentInstant = DateTime.UtcNow;
            VolumeSetter.PostMessage(commandMessage.ToString());
            NeedsResendVolume = false;
        }
        /// <summary>
        /// Mic variant of the same build, track, stamp, post and clear sequence.
        /// </summary>
        private void SendMicMutedState()
        {
            var commandMessage = new SetInputMuteMessage(ExpectedState.IsMicMuted)
            {
                GenerateNewCorrelationID = GenerateCorrelationID,
                CalculateNeedsResend = CalculateNeedsResend
            };
            TrackMessage(commandMessage);
            LastMicMutedSentInstant = DateTime.UtcNow;
            VolumeSetter.PostMessage(commandMessage.ToString());
            NeedsResendInputState = false;
        }


        /// <summary>
        /// Three checks have different outcomes. If no expected client ID is set, the message is
        /// only logged and ignored. An ID that differs ends the session, and an ID the validator no
        /// longer accepts reloads the page. The caller processes the message only when all three
        /// pass.
        /// </summary>
        private bool ValidateClientID(ECALMessageFromWebPage message)
        {
            if (message == null)
            {
                return false;
            }

            if (String.IsNullOrEmpty(ClientID))
            {
                VolumeSetter.LogMessage("Could not find expected client id when validating message (message will be ignored): " + message.ToString(), TraceEventType.Error);
                return false;
            }

            if (message.ClientId != ClientID)
            {
                VolumeSetter.LogMessage("The Client ID on this message (" + message.ClientId + ") differs from the expected client id (" + ClientID + "). Ending this session." + message.ToString(), TraceEventType.Error);
                VolumeSetter.EndSession();
                return false;
            }

            if (!VolumeSetter.GetClientIDValidator().ValidateClientID(ClientID))
            {
                VolumeSetter.LogMessage("The Client ID (" + ClientID + ") is no longer valid. Restarting web page.", TraceEventType.Error);
                VolumeSetter.ReloadWebPage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Entry point for raw text from the page. The text is parsed once as a base envelope to
        /// read Type and CorrelationId, then parsed again as the concrete type. Type is matched
        /// case-insensitively by upper-casing. Every type but the initialize message is ignored
        /// until HasReceivedInitializationMessage is true, and each handled type must pass
        /// ValidateClientID before it marks the client ID as used.
        /// </summary>
        public void ProcessMessage(string message)
        {
            ECALMessageFromWebPage baseMessageContainer;
            try
            {
                baseMessageContainer = JsonConvert.DeserializeObject<ECALMessageFromWebPage>(message);
            }
            catch (Exception e)
            {
                // Parse failures before the handshake are dropped without a log entry.
                if (HasReceivedInitializationMessage)
                {
                    VolumeSetter.LogMessage("Could not deserialize message: " + message + ", Error message: " + e.Message, TraceEventType.Error);
                }
                return;
            }

            // A null or empty Type becomes an empty string and falls to the default branch.
            string messageType = String.Empty;
            if (!String.IsNullOrEmpty(baseMessageContainer.Type))
            {
                messageType = baseMessageContainer.Type.ToUpper();
            }

            switch (messageType)
            {
                case "EPIC.INITIALIZE":
                    {
                        InitializeMessageFromWebPage initializeMessage;
                        try
                        {
                            initializeMessage = JsonConvert.DeserializeObject<InitializeMessageFromWebPage>(message);
                        }
                        catch (Exception e)
                        {
                            VolumeSetter.LogMessage("Could not deserialize message to an initialize message: " + message + ", Error message: " + e.Message, TraceEventType.Error);
                            break;
                        }
                        
                        // The ID is accepted only if it equals ClientID and the validator still
                        // accepts it. Only then is local video access set from the message.
                        var messageClientIDIsValid = ClientID == initializeMessage.ClientId;
                        if (messageClientIDIsValid)
                        {
                            messageClientIDIsValid = VolumeSetter.GetClientIDValidator().ValidateClientID(ClientID);
                            if (messageClientIDIsValid)
                            {
                                VolumeSetter.SetAllowLocalVideoAccess(initializeMessage.AllowLocalVideo);
                            }
                        }

                        // The initialize response, carrying the shared SessionID, is posted
                        // whether or not the client ID was accepted.
                        var responseMessage = new InitializeResponseToWebPage(baseMessageContainer.CorrelationId, SessionID);
                        VolumeSetter.PostMessage(responseMessage.ToString());

                        if (messageClientIDIsValid)
                        {
                            VolumeSetter.GetClientIDUsageTracker().ClientIDUsed(ClientID);
                            // Moving to Initializing allows the other message types; commands
                            // still wait for an INTEGRATED state update.
                            CurrentIntegrationStatus = IntegrationStatus.Initializing;
                            VolumeSetter.ReceivedValidInitializationMessage();
                        }
                        else
                        {
                            // Picks the log text for a missing ID, a mismatched ID, or a matching
                            // ID the validator rejected. In all three cases the session then ends.
                            if (String.IsNullOrEmpty(initializeMessage.ClientId))
                            {
                                VolumeSetter.LogMessage("No Client ID received.", TraceEventType.Error);
                            }
                            else if (ClientID != initializeMessage.ClientId)
                            {
                                VolumeSetter.LogMessage("The Client ID received: \"" + initializeMessage.ClientId + "\" does not match the ClientID expected: \"" + ClientID + "\"", TraceEventType.Error);
                            }
                            else
                            {
                                VolumeSetter.LogMessage("Client ID received was not valid: " + initializeMessage.ClientId, TraceEventType.Error);
                            }
                            VolumeSetter.EndSession();
                        }
                        break;
                    }


                case "EPIC.REQUEST":
                    {
                        if (!HasReceivedInitializationMessage)
                        {
                            break;
                        }

                        RequestPropertyValueMessageFromWebPage requestMessage;
                        try
                        {
                            requestMessage = JsonConvert.DeserializeObject<RequestPropertyValueMessageFromWebPage>(message);
                        }
                        catch (Exception e)
                        {
                            VolumeSetter.LogMessage("Could not deserialize message to a request: " + message + ", Error message: " + e.Message, TraceEventType.Error);
                            break;
                        }

                        if (!ValidateClientID(requestMessage))
                        {
                            break;
                        }

                        VolumeSetter.GetClientIDUsageTracker().ClientIDUsed(ClientID);

                        ProcessRequestMessage(requestMessage);
                        break;
                    }

                case "EPIC.COMMAND_RESPONSE":
                    {
                        if (!HasReceivedInitializationMessage)
                        {
                            break;
                        }

                        // The command is closed before the response is parsed or its client ID
                        // checked, so even a response that later fails those checks stops retries.
                        // An unknown correlation ID returns at once.
                        var stopTrackingSuccess = StopTrackingMessage(baseMessageContainer.CorrelationId);
                        if (!stopTrackingSuccess)
                        {
                            VolumeSetter.LogMessage("Received command response to a command that is no longer being tracked. Command Response: " + message, TraceEventType.Error);
                            return;
                        }
                        CommandResponseFromWebPage commandMessage;
                        try
                        {
                            commandMessage = JsonConvert.DeserializeObject<CommandResponseFromWebPage>(message);
                        }
                        catch (Exception e)
                        {
                            VolumeSetter.LogMessage("Could not deserialize message to a command response: " + message + ", Error message: " + e.Message, TraceEventType.Error);
                            break;
                        }

                        if (!ValidateClientID(commandMessage))
                        {
                            break;
                        }

                        VolumeSetter.GetClientIDUsageTracker().ClientIDUsed(ClientID);

                        ProcessCommandResponseMessage(commandMessage);
                        break;
                    }

                case "EPIC.COMMAND_ERROR_RESPONSE":
                    {
                        if (!HasReceivedInitializationMessage)
                        {
                            break;
                        }

                        // Looked up before parsing and without closing;
                        // ProcessCommandErrorResponseMessage decides whether to close it. The
                        // result is null when the ID is not open.
                        var originalMessage = GetCommandForCorrelationID(baseMessageContainer.CorrelationId);
                        CommandErrorResponseFromWebPage commandErrorMessage;
                        try
                        {
                            commandErrorMessage = JsonConvert.DeserializeObject<CommandErrorResponseFromWebPage>(message);
                        }
                        catch (Exception e)
                        {
                            VolumeSetter.LogMessage("Could not deserialize message to a command error response: " + message + ", Error message: " + e.Message, TraceEventType.Error);
                            break;
                        }

                        if (!ValidateClientID(commandErrorMessage))
                        {
                            break;
                        }

                        VolumeSetter.GetClientIDUsageTracker().ClientIDUsed(ClientID);

                        ProcessCommandErrorResponseMessage(commandErrorMessage, originalMessage);

                        break;
                    }

                case "EPIC.ERROR_ENCOUNTERED":
                    {
                        if (!HasReceivedInitializationMessage)
                        {
                            break;
                        }

                        ErrorMessageFromWebPage errorMessage;
                        try
                        {
                            errorMessage = JsonConvert.DeserializeObject<ErrorMessageFromWebPage>(message);
                        }
                        catch (Exception e)
                        {
                            VolumeSetter.LogMessage("Could not deserialize message to an error message: " + message + ", Error message: " + e.Message, TraceEventType.Error);
                            break;
                        }

                        if (!ValidateClientID(errorMessage))
                        {
                            break;
                        }

                        VolumeSetter.GetClientIDUsageTracker().ClientIDUsed(ClientID);

                        ProcessErrorMessage(errorMessage);

                        break;
                    }

                case "EPIC.LOG_EVENT":
                    {
                        if (!HasReceivedInitializationMessage)
                        {
                            break;
                        }

                        EventMessageFromWebPage eventMessage;
                        try
                        {
                            eventMessage = JsonConvert.DeserializeObject<EventMessageFromWebPage>(message);
                        }
                        catch (Exception e)
                        {
                            VolumeSetter.LogMessage("Could not deserialize message to an event message: " + message + ", Error message: " + e.Message, TraceEventType.Error);
                            break;
                        }

                        if (!ValidateClientID(eventMessage))
                        {
                            break;
                        }

                        VolumeSetter.GetClientIDUsageTracker().ClientIDUsed(ClientID);

                        ProcessLogEventMessage(eventMessage);

                        break;
                    }

                case "EPIC.CURRENT_STATE_UPDATE":
                    {
                        if (!HasReceivedInitializationMessage)
                        {
                            break;
                        }

                        CurrentStateUpdateFromWebPage currentStateMessage;
                        try
                        {
                            currentStateMessage = JsonConvert.DeserializeObject<CurrentStateUpdateFromWebPage>(message);
                        }
                        catch (Exception e)
                        {
                            VolumeSetter.LogMessage("Could not deserialize message to a current state update: " + message + ", Error message: " + e.Message, TraceEventType.Error);
                            break;
                        }

                        if (!ValidateClientID(currentStateMessage))
                        {
                            break;
                        }

                        VolumeSetter.GetClientIDUsageTracker().ClientIDUsed(ClientID);

                        ProcessCurrentStateUpdate(currentStateMessage);
                        break;
                    }

                default:
                    {
                        // Before the handshake an unknown type is ignored silently. Afterwards the
                        // page gets an unknown-type reply naming the type as sent, not
                        // upper-cased.
                        if (HasReceivedInitializationMessage)
                        {
                            var responseMessage = new UnknownTypeMessageToWebPage(baseMessageContainer.CorrelationId, baseMessageContainer.Type);
                            VolumeSetter.PostMessage(responseMessage.ToString());
                            VolumeSetter.LogMessage("Unknown Type Received, sending response: " + responseMessage.ToString(), TraceEventType.Error);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Applies the integration state first and the property values second, so
        /// ProcessCurrentStateProperties can see both the old and the new status. An empty or
        /// unrecognized state string leaves the status unchanged, but the properties are still
        /// applied.
        /// </summary>
        private void ProcessCurrentStateUpdate(CurrentStateUpdateFromWebPage currentStateMessage)
        {
            if (currentStateMessage == null)
            {
                return;
            }

            string integrationState = String.Empty;
            if (!String.IsNullOrEmpty(currentStateMessage.IntegrationState))
            {
                integrationState = currentStateMessage.IntegrationState;
            }

            var oldStatus = CurrentIntegrationStatus;
            switch (integrationState)
            {
                case INTEGRATIONSTATE_INITIALIZING:
                    {
                        CurrentIntegrationStatus = IntegrationStatus.Initializing;
                        break;
                    }
                case INTEGRATIONSTATE_INTEGRATED:
                    {
                        CurrentIntegrationStatus = IntegrationStatus.Integrated;
                        // Clears the camera error only on the first INTEGRATED report after a
                        // CameraUnavailable report.
                        if (NeedsErrorCleared)
                        {
                            NeedsErrorCleared = false;
                            VolumeSetter.ClearError();
                        }
                        break;
                    }
                case INTEGRATIONSTATE_CAMERAUNAVAILABLE:
                    {
                        CurrentIntegrationStatus = IntegrationStatus.CameraUnavailable;
                        // Each UNAVAILABLE update reports the error again, even when the status
                        // was already CameraUnavailable.
                        NeedsErrorCleared = true;
                        VolumeSetter.ReportError(new ECALErrorArgs() { ErrorType = ECALErrorType.CameraUnavailable, Message = Resources.CameraUnavailableErrorMessage });
                        break;
                    }
            }
            if (oldStatus != CurrentIntegrationStatus)
            {
                VolumeSetter.LogMessage(String.Format("Camera status change from {0} to {1}", oldStatus.ToString(), CurrentIntegrationStatus.ToString()), TraceEventType.Verbose);
            }

            ProcessCurrentStateProperties(currentStateMessage, oldStatus, CurrentIntegrationStatus);
        }

        /// <summary>
        /// Maps the status back to wire text for the state response; NotIntegrated maps to an empty
        /// string.
        /// </summary>
        private string GetIntegrationStatus()
        {
            switch (CurrentIntegrationStatus)
            {
                case IntegrationStatus.Initializing:
                    {
                        return INTEGRATIONSTATE_INITIALIZING;
                    }
                case IntegrationStatus.Integrated:
                    {
                        return INTEGRATIONSTATE_INTEGRATED;
                    }
                case IntegrationStatus.CameraUnavailable:
                    {
                        return INTEGRATIONSTATE_CAMERAUNAVAILABLE;
                    }
            }
            return String.Empty;
        }

        /// <summary>
        /// Updates ActualState from the reported properties and answers the update with the current
        /// status and the updated state. On a transition into Integrated, it also sends every
        /// property that still differs from ExpectedState.
        /// </summary>
        private void ProcessCurrentStateProperties(CurrentStateUpdateFromWebPage currentStateMessage, IntegrationStatus oldStatus, IntegrationStatus newStatus)
        {
            if (currentStateMessage.Data != null)
            {
                foreach (var prop in currentStateMessage.Data)
                {
                    // Entries with a null property or value are skipped. The property name is
                    // upper-cased, and any mute value other than MUTED after upper-casing counts
                    // as unmuted.
                    if ((prop != null) && (prop.Property != null) && (prop.Value != null))
                    {
                        switch (prop.Property.ToUpper())
                        {
                            case PROPERTY_AUDIOINPUTSTATE:
                                {
                                    SetActualStateInputMute(prop.Value.ToUpper() == VALUE_MUTED);
                                    break;
                                }

                            case PROPERTY_AUDIOOUTPUTSTATE:
                                {
                                    SetActualStateOutputMute(prop.Value.ToUpper() == VALUE_MUTED);
                                    break;
                                }

                            case PROPERTY_AUDIOOUTPUTVOLUME:
                                {
                                    int volume;
                                    // A volume that does not parse as an int leaves
                                    // ActualState.Volume unchanged; no range check applies here.
                                    if (int.TryParse(prop.Value, out volume))
                                    {
                                        SetActualStateVolume(volume);
                                    }
                                    break;
                                }
                        }
                    }
                }
            }

            // The reply reflects the values just applied, in the order input state, output state,
            // volume.
            var responseMessage = new CurrentStateResponseToWebPage(currentStateMessage.CorrelationId, GetIntegrationStatus(), GetActualState());
            VolumeSetter.PostMessage(responseMessage.ToString());

            // Only the edge into Integrated triggers this; staying Integrated across updates does
            // not, which leaves later mismatches to ResendExpectedState and its five-second rule.
            // A property that already has an open command is skipped.
            if (oldStatus != IntegrationStatus.Integrated && newStatus == IntegrationStatus.Integrated)
            {
                if (this.ActualState.Volume != this.ExpectedState.Volume)
                {
                    if (!IsAnotherMessageOutForVolume())
                    {
                        SendVolume();
                    }
                }

                if (this.ActualState.IsMicMuted != this.ExpectedState.IsMicMuted)
                {
                    if (!IsAnotherMessageOutForInputMuted())
                    {
                        SendMicMutedState();
                    }
                }

                if (this.ActualState.IsOutputMuted != this.ExpectedState.IsOutputMuted)
                {
                    if (!IsAnotherMessageOutForOutputMuted())
                    {
                        SendOutputState();
                    }
                }
            }
        }

        /// <summary>
        /// Logs the page's error, then answers according to the suggested action. RELOAD reloads
        /// the page and acknowledges, and NONE only acknowledges. Anything else, including no
        /// action, gets an unknown-action reply carrying the original action text.
        /// </summary>
        private void ProcessErrorMessage(ErrorMessageFromWebPage errorMessage)
        {
            VolumeSetter.LogMessage("Web page encountered an error: " + errorMessage.ErrorMessage, TraceEventType.Error);

            string suggestedAction = String.Empty;
            if (!String.IsNullOrEmpty(errorMessage.SuggestedAction))
            {
                suggestedAction = errorMessage.SuggestedAction.ToUpper();
            }

            switch (suggestedAction)
            {
                case SUGGESTEDACTION_RELOAD:
                    VolumeSetter.ReloadWebPage();
                    VolumeSetter.PostMessage(new ErrorMessageResponseToWebPage(errorMessage.CorrelationId, errorMessage.ErrorMessage).ToString());
                    break;
                case SUGGESTEDACTION_NONE:
                    VolumeSetter.PostMessage(new ErrorMessageResponseToWebPage(errorMessage.CorrelationId, errorMessage.ErrorMessage).ToString());
                    break;
                default:
                    VolumeSetter.PostMessage(new ErrorMessageUnknownAction(errorMessage.CorrelationId, errorMessage.ErrorMessage, errorMessage.SuggestedAction).ToString());
                    break;
            }

        }

        /// <summary>
        /// Page events are logged at Verbose level only, and no reply is posted.
        /// </summary>
        private void ProcessLogEventMessage(EventMessageFromWebPage eventMessage)
        {
            VolumeSetter.LogMessage("Web page event: " + eventMessage.EventMessage, TraceEventType.Verbose);
        }

        /// <summary>
        /// Answers property queries for all three properties with ExpectedState, not ActualState;
        /// other names get an unknown-property reply. The reply echoes the property name exactly as
        /// the page sent it.
        /// </summary>
        private void ProcessRequestMessage(RequestPropertyValueMessageFromWebPage requestMessage)
        {
            switch (requestMessage.Property.ToUpper())
            {
                case PROPERTY_AUDIOINPUTSTATE:
                    {
                        //We are sending our expected state here, because we'll resend the desired state if they get out of sync.
                        VolumeSetter.PostMessage(new PropertyRequestResponseToWebPage(requestMessage.CorrelationId, requestMessage.Property, ExpectedState.IsMicMuted ? VALUE_MUTED : VALUE_UNMUTED).ToString());
                        break;
                    }
                case PROPERTY_AUDIOOUTPUTSTATE:
                    {
                        //We are sending our expected state here, because we'll resend the desired state if they get out of sync.
                        VolumeSetter.PostMessage(new PropertyRequestResponseToWebPage(requestMessage.CorrelationId, requestMessage.Property, ExpectedState.IsOutputMuted ? VALUE_MUTED : VALUE_UNMUTED).ToString());
                        break;
                    }
                case PROPERTY_AUDIOOUTPUTVOLUME:
                    {
                        VolumeSetter.PostMessage(new PropertyRequestResponseToWebPage(requestMessage.CorrelationId, requestMessage.Property, ExpectedState.Volume.ToString()).ToString());
                        break;
                    }
                default:
                    var responseMessage = new UnknownPropertyMessageToWebPage(requestMessage.CorrelationId, requestMessage.Property);
                    VolumeSetter.PostMessage(responseMessage.ToString());
                    VolumeSetter.LogMessage("Unknown Property Received, sending response: " + responseMessage.ToString(), TraceEventType.Error);
                    break;
            }
        }

        /// <summary>
        /// Only an unmute request may be rejected: a mic or output command whose Data is UNMUTED
        /// qualifies. Volume commands, mute requests, unknown command names and null never do.
        /// </summary>
        private bool IsValidCommandRejection(CommandMessageToWebPage originalCommand)
        {
            if (originalCommand == null)
            {
                return false;
            }

            switch (originalCommand.Command)
            {
                case COMMAND_AUDIOINPUT:
                    {
                        return originalCommand.Data == VALUE_UNMUTED;
                    }
                case COMMAND_AUDIOOUTPUT:
                    {
                        return originalCommand.Data == VALUE_UNMUTED;
                    }
                case COMMAND_AUDIOOUTPUTVOLUME:
                    {
                        return false;
                    }
            }

            return false;
        }

        /// <summary>
        /// When the original command is known, it must pass the check above; when it is null, only
        /// the response's property is checked. In both cases the property, upper-cased, must be
        /// AUDIO_INPUT_STATE or AUDIO_OUTPUT_STATE.
        /// </summary>
        private bool IsValidCommandRejection(CommandErrorResponseFromWebPage commandErrorResponse, CommandMessageToWebPage originalCommand)
        {
            if (originalCommand != null && !IsValidCommandRejection(originalCommand))
            {
                return false;
            }

            if (commandErrorResponse == null)
            {
                return false;
            }

            var property = commandErrorResponse.Property.ToUpper();
            if (property == PROPERTY_AUDIOINPUTSTATE || property == PROPERTY_AUDIOOUTPUTSTATE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A rejection of a known command that is not a rejectable unmute is logged and ignored,
        /// which leaves the command open so retries continue. A rejectable one is closed here. An
        /// accepted rejection forces the matching expected mute back to true and reports an error,
        /// so later resends no longer try to unmute.
        /// </summary>
        private void ProcessCommandErrorResponseMessage(CommandErrorResponseFromWebPage commandErrorResponse, CommandMessageToWebPage originalCommand)
        {
            if (originalCommand != null)
            {
                if (!IsValidCommandRejection(originalCommand))
                {
                    VolumeSetter.LogMessage("Invalid attempt to reject command. Original command: " + originalCommand.ToString() + " Rejection message: " + commandErrorResponse.ToString(), TraceEventType.Error);
                    return;
                }

                StopTrackingMessage(commandErrorResponse.CorrelationId);
            }

            if (IsValidCommandRejection(commandErrorResponse, originalCommand))
            {
                VolumeSetter.LogMessage("Error attempting to update property: " + commandErrorResponse.Property + " Error Message: " + commandErrorResponse.DetailedErrorMessage, TraceEventType.Error);

                // The page's user-facing text is used when present. Otherwise a default for input
                // or output is chosen by the exact, not upper-cased, property name.
                string errorMessage = commandErrorResponse.UserErrorMessage;
                if (String.IsNullOrEmpty(errorMessage))
                {
                    if (commandErrorResponse.Property == PROPERTY_AUDIOINPUTSTATE)
                    {
                        errorMessage = Resources.AudioInputUnmuteDefaultErrorMessage;
                    }
                    if (commandErrorResponse.Property == PROPERTY_AUDIOOUTPUTSTATE)
                    {
                        errorMessage = Resources.AudioOutputUnmuteDefaultErrorMessage;
                    }
                }

                if (commandErrorResponse.Property == PROPERTY_AUDIOINPUTSTATE)
                {
                    ExpectedState.IsMicMuted = true;
                    VolumeSetter.ReportError(new ECALErrorArgs() { ErrorType = ECALErrorType.UnableToUseMic, Message = errorMessage });
                }
                if (commandErrorResponse.Property == PROPERTY_AUDIOOUTPUTSTATE)
                {
                    ExpectedState.IsOutputMuted = true;
                    VolumeSetter.ReportError(new ECALErrorArgs() { ErrorType = ECALErrorType.UnableToOutputAudio, Message = errorMessage });
                }
            }

        }

        /// <summary>
        /// Checks the value the page confirmed against ExpectedState. A contradiction sets a resend
        /// flag only when no newer command for that property is open, since a newer one in flight
        /// carries the current wish. Unknown values or properties get an unknown-value or
        /// unknown-property reply. ProcessMessage has already closed the command itself.
        /// </summary>
        private void ProcessCommandResponseMessage(CommandResponseFromWebPage commandResponse)
        {
            switch (commandResponse.Property.ToUpper())
            {
                case PROPERTY_AUDIOOUTPUTSTATE:
                    {
                        switch (commandResponse.Value.ToUpper())
                        {
                            case VALUE_MUTED:
                                {
                                    // A MUTED confirmation conflicts only when the host currently
                                    // wants output unmuted.
                                    if (!this.ExpectedState.IsOutputMuted && !IsAnotherMessageOutForOutputMuted())
                                    {
                                        string expectedOutput = this.ExpectedState.IsOutputMuted ? VALUE_MUTED : VALUE_UNMUTED;
                                        VolumeSetter.LogMessage("Unexpected output state in command response, was " + commandResponse.Value.ToUpper() + " and expected " + expectedOutput, TraceEventType.Error);
                                        NeedsResendOutputState = true;
                                    }
                                    break;
                                }
                            case VALUE_UNMUTED:
                                {
                                    if (this.ExpectedState.IsOutputMuted && !IsAnotherMessageOutForOutputMuted())
                                    {
                                        string expectedOutput = this.ExpectedState.IsOutputMuted ? VALUE_MUTED : VALUE_UNMUTED;
                                        VolumeSetter.LogMessage("Unexpected output state in command response, was " + commandResponse.Value.ToUpper() + " and expected " + expectedOutput, TraceEventType.Error);
                                        NeedsResendOutputState = true;
                                    }
                                    break;
                                }
                            default:
                                {
                                    var responseMessage = new UnknownPropertyValueMessageToWebPage(commandResponse.CorrelationId, commandResponse.Property, commandResponse.Value);
                                    VolumeSetter.PostMessage(responseMessage.ToString());
                                    VolumeSetter.LogMessage("Unknown Property Value Received, sending response: " + responseMessage.ToString(), TraceEventType.Error);
                                    break;
                                }
                        }
                        break;
                    }
                case PROPERTY_AUDIOOUTPUTVOLUME:
                    {
                        int commandResponseVolume;
                        // Example: "150", "-3" and "loud" each get an unknown-value reply. "40"
                        // with ExpectedState.Volume at 50 and no open volume command sets
                        // NeedsResendVolume.
                        if (!int.TryParse(commandResponse.Value, out commandResponseVolume) || commandResponseVolume < 0 || commandResponseVolume > 100)
                        {
                            var responseMessage = new UnknownPropertyValueMessageToWebPage(commandResponse.CorrelationId, commandResponse.Property, commandResponse.Value);
                            VolumeSetter.PostMessage(responseMessage.ToString());
                            VolumeSetter.LogMessage("Unknown Property Value Received, sending response: " + responseMessage.ToString(), TraceEventType.Error);
                            break;
                        }

                        if (commandResponseVolume != this.ExpectedState.Volume && !IsAnotherMessageOutForVolume())
                        {
                            VolumeSetter.LogMessage(String.Format("Unexpected volume in command response, was {0} and expected {1}", commandResponseVolume, this.ExpectedState.Volume), TraceEventType.Error);
                            NeedsResendVolume = true;
                        }
                        break;
                    }

                case PROPERTY_AUDIOINPUTSTATE:
                    {
                        switch (commandResponse.Value.ToUpper())
                        {
                            case VALUE_MUTED:
                                {
                                    if (!ExpectedState.IsMicMuted && !IsAnotherMessageOutForInputMuted())
                                    {
                                        string expectedInput = ExpectedState.IsMicMuted ? VALUE_MUTED : VALUE_UNMUTED;
                                        VolumeSetter.LogMessage("Unexpected input state in command response, was " + commandResponse.Value.ToUpper() + " and expected " + expectedInput, TraceEventType.Error);
                                        NeedsResendInputState = true;
                                    }
                                    break;
                                }
                            case VALUE_UNMUTED:
                                {
                                    if (ExpectedState.IsMicMuted && !IsAnotherMessageOutForInputMuted())
                                    {
                                        string expectedInput = ExpectedState.IsMicMuted ? VALUE_MUTED : VALUE_UNMUTED;
                                        VolumeSetter.LogMessage("Unexpected input state in command response, was " + commandResponse.Value.ToUpper() + " and expected " + expectedInput, TraceEventType.Error);
                                        NeedsResendInputState = true;
                                    }
                                    break;
                                }
                            default:
                                {
                                    var responseMessage = new UnknownPropertyValueMessageToWebPage(commandResponse.CorrelationId, commandResponse.Property, commandResponse.Value);
                                    VolumeSetter.PostMessage(responseMessage.ToString());
                                    VolumeSetter.LogMessage("Unknown Property Value Received, sending response: " + responseMessage.ToString(), TraceEventType.Error);
                                    break;
                                }
                        }

                        break;
                    }

                default:
                    {
                        var responseMessage = new UnknownPropertyMessageToWebPage(commandResponse.CorrelationId, commandResponse.Property);
                        VolumeSetter.PostMessage(responseMessage.ToString());
                        VolumeSetter.LogMessage("Unknown Property Received, sending response: " + responseMessage.ToString(), TraceEventType.Error);
                        break;
                    }
            }
        }

        /// <summary>
        /// Snapshot of the page-reported values as property pairs for the state response.
        /// </summary>
        private PropertyValuePair[] GetActualState()
        {
            return GetPropertyPairsForState(ActualState);
        }

        private PropertyValuePair[] GetPropertyPairsForState(ECALState state)
        {
            var audioOutPutState = new PropertyValuePair()
            {
                Property = PROPERTY_AUDIOOUTPUTSTATE,
                Value = state.IsOutputMuted ? VALUE_MUTED : VALUE_UNMUTED
            };

            var micMuteState = new PropertyValuePair()
            {
                Property = PROPERTY_AUDIOINPUTSTATE,
                Value = state.IsMicMuted ? VALUE_MUTED : VALUE_UNMUTED
            };

            var outputVolume = new PropertyValuePair()
            {
                Property = PROPERTY_AUDIOOUTPUTVOLUME,
                Value = state.Volume.ToString()
            };

            // The order is input state, output state, then volume.
            return new PropertyValuePair[] { micMuteState, audioOutPutState, outputVolume };
        }

        /// <summary>
        /// Zero is NotIntegrated, so an unset status reads as not integrated.
        /// </summary>
        public enum IntegrationStatus
        {
            NotIntegrated = 0,
            Initializing = 1,
            Integrated = 2,
            CameraUnavailable = 3
        }
    }
}
