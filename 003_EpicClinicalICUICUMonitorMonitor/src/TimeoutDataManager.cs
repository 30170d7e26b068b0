/*
 * Keeps a single shared copy of a timeout checklist (its questions, display settings and a list of
 * verified timeouts) and keeps it in step with the server. Notification messages enter through
 * MonitorEventHandler, which splits off a subtype and routes start, update, end and verified-list
 * messages to handlers. Those handlers store IDs, build caret-separated parameter strings and
 * queue commands on a PatientDataManager, whose callbacks fill the question lists and settings.
 * Two timeout IDs are tracked: the active one being answered live and the displayed one, which
 * differs after LoadVerifiedTimeout reopens another timeout. SetDispatcher or a patient change
 * must create the PatientDataManager before any handler that enqueues a command runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Threading;
using Epic.Clinical.OR.Flightboard.Timeout;



namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    public class TimeoutDataManager
    {
        /// <summary>
        /// Control character that separates the top-level fields of an incoming message, including
        /// the subtype prefix from its content.
        /// </summary>
        private const char DELIM_LEVEL_1 = (char)7;
        /// <summary>
        /// Control character that separates the entries inside one top-level field, such as the
        /// parallel INI, item, raw answer and answer text lists of an update message.
        /// </summary>
        private const char DELIM_LEVEL_2 = (char)5;

        /// <summary>
        /// Local command names; the constructor maps each one to a server command identifier, and
        /// EnqueueCommand is later called with these names.
        /// </summary>
        private const string LoadInitialStateCommand = "LoadInitialState";
        private const string ItemChangedCommand = "TimeoutItemUpdated";
        private const string GetAllVerifiedCommand = "GetAllVerified";

        /// <summary>
        /// Message subtypes. Incoming messages carry them before the first level-1 delimiter, and
        /// outgoing notifications start with them, followed by a caret and the counter.
        /// </summary>
        public const string START_SUBTYPE = "1";
        public const string UPDATE_SUBTYPE = "2";
        public const string END_SUBTYPE = "3";
        public const string VERIFIED_TIMEOUTS_UPDATED = "4";
        public const string VERIFIED_TIMEOUT_LOADED = "5";

        public const string TIMEOUT_ZOOM_WIDGET_IDENTIFICATION_TOKEN = "Timeout";

        /// <summary>
        /// Appended to most outgoing notification texts and incremented each time, so two
        /// notifications with the same subtype never carry identical text.
        /// </summary>
        private int messageCount = 0;

        //Initial State Properties
        private ShowAnswers _showAnswers = ShowAnswers.AlwaysHide;
        public ShowAnswers ShowAnswers
        {
            get { return this._showAnswers; }
            set { this._showAnswers = value; }
        }
        private DisplayMode _displayMode = DisplayMode.ActiveOnly;
        public DisplayMode DisplayMode
        {
            get { return this._displayMode; }
            set { this._displayMode = value; }
        }
        private ProgressMode _progressMode = ProgressMode.ActiveOnly;
        public ProgressMode ProgressMode
        {
            get { return this._progressMode; }
            set { this._progressMode = value; }
        }

        public string PatientID { get; set; }

        public string TimeoutTitle { get; set; }
        public bool ShowCustomMessages { get; set; }
        public string StopMessage { get; set; }
        public string YieldMessage { get; set; }
        public string NoAlertsMessage { get; set; }
        private string HgmID { get; set; }
        private string HgmDAT { get; set; }
        private string LqfID { get; set; }
        private string LqfDAT { get; set; }
        public bool HgmLqfMismatch { get; set; }
        private string DisplayedTmtID { get; set; }
        private string ActiveTmtID { get; set; }
        /// <summary>
        /// True when the timeout on screen is the live one, and also when both IDs are null or both
        /// are empty, as they are after EndTimeoutEventHandler resets them.
        /// </summary>
        public bool IsDisplayingActive { get { return DisplayedTmtID == ActiveTmtID; } }
        /// <summary>
        /// Set only from the verified-timeouts response; StartTimeoutEventHandler ignores any start
        /// message whose ORL ID differs from this value.
        /// </summary>
        private string OrlID { get; set; }

        private readonly List<TimeoutQuestion> EmptyQuestions = new List<TimeoutQuestion>();

        // Verified Timeout Properties
        public ObservableCollection<VerifiedTimeout> VerifiedTimeouts { get; set; }

        public bool ActiveTimeout { get; set; }
        public List<TimeoutQuestion> DisplayedQuestions { get; set; }
        public List<TimeoutQuestion> ActiveQuestions { get; set; }

        private PatientDataManager _patientDataManager;
        public PatientDataManager PatientDataManager
        {
            get { return this._patientDataManager; }
            set { this._patientDataManager = value; }
        }
        public TimeoutQuestion CurrentQuestion { get; set; }

        public VerifiedTimeout CurrentTimeout { get; set; }

        private Dispatcher UIDispatcher { get; set; }
        public bool IsFlightboard { get; set; }

        /// <summary>
        /// Private, so the static constructor's Instance is the only object. Registering the three
        /// commands here means they are known to the service layer before any command is enqueued.
        /// </summary>
        private TimeoutDataManager()
        {
            DisplayedQuestions = new List<TimeoutQuestion>();
            ActiveQuestions = new List<TimeoutQuestion>();
            VerifiedTimeouts = new ObservableCollection<VerifiedTimeout>();
            ICUMonitor.Services.ServiceCommand initialStateCommand = new ICUMonitor.Services.ECFCommand(LoadInitialStateCommand, "Epic.Clinical.OR.Flightboard.Timeout.LoadInitialState");
            ICUMonitor.Services.ServiceLayer.Instance.AddIdentifiers(LoadInitialStateCommand, initialStateCommand);
            initialStateCommand = new ICUMonitor.Services.ECFCommand(ItemChangedCommand, "Epic.Clinical.OR.Flightboard.Timeout.ItemChanged");
            ICUMonitor.Services.ServiceLayer.Instance.AddIdentifiers(ItemChangedCommand, initialStateCommand);
            initialStateCommand = new ICUMonitor.Services.ECFCommand(GetAllVerifiedCommand, "Epic.Clinical.OR.Flightboard.Timeout.GetAllVerified");
            ICUMonitor.Services.ServiceLayer.Instance.AddIdentifiers(GetAllVerifiedCommand, initialStateCommand);
        }

        static TimeoutDataManager()
        {
            Instance = new TimeoutDataManager();
        }

        public static TimeoutDataManager Instance { get; private set; }

        /// <summary>
        /// Reads the patient ID from the active patient snapshot and then rebuilds the data
        /// manager, which also requests that patient's verified timeouts.
        /// </summary>
        private void Manager_NewPatient(object sender, EventArgs e)
        {
            this.PatientID = ICUMonitor.Services.ActivePatientManager.Instance.GetSnapshot().ActivePatient.PatientID;
            InitializePatientDataManager();
        }

        /// <summary>
        /// Entry point for monitor events. Notification responses are parsed as a subtype and a
        /// content part; patient changes reset the data source. Any other event type is ignored.
        /// </summary>
        public void MonitorEventHandler(ICUMonitor.Services.MonitorEvent ev)
        {
            switch (ev.EventType)
            {
                case ICUMonitor.Services.MonitorEventTypes.NotificationResponseMessage:
                    //Split the event message type from the event
                    try
                    {
                        int splitPos;
                        string eventMessageType;
                        // With a delimiter, the text before it is the subtype. Without one, the
                        // whole message is the subtype, and splitPos 0 makes Substring(1) drop
                        // that one-character subtype, so a bare "3" yields empty content.
                        if (ev.Message.Contains(DELIM_LEVEL_1.ToString()))
                        {
                            splitPos = ev.Message.IndexOf(DELIM_LEVEL_1);
                            eventMessageType = ev.Message.Substring(0, splitPos);
                        }
                        else
                        {
                            eventMessageType = ev.Message;
                            splitPos = 0;
                        }

                        string eventContent;
                        switch (eventMessageType)
                        {
                            case START_SUBTYPE:
                                eventContent = ev.Message.Substring(splitPos + 1);
                                StartTimeoutEventHandler(eventContent);
                                break;
                            case UPDATE_SUBTYPE:
                                eventContent = ev.Message.Substring(splitPos + 1);
                                UpdateTimeoutEventHandler(eventContent);
                                break;
                            case END_SUBTYPE:
                                eventContent = ev.Message.Substring(splitPos + 1);
                                EndTimeoutEventHandler(eventContent);
                                // Runs after the end handler so the refresh sees the state that
                                // handler has already cleared.
                                WidgetLibrary.LayoutControls.AppShell.App.RefreshAll(false);
                                break;
							case VERIFIED_TIMEOUTS_UPDATED:
                                // A subtype 4 message carries no content; it only triggers a new
                                // request for the verified list.
                                GetAllVerifiedTimeouts();
                                break;
                            default:
                                // Any subtype other than 1 to 4, including 5, is rejected. The
                                // catch below converts only a Substring range failure into an
                                // ArgumentException.
                                throw new ArgumentException("Unsupported timeout message received");
                        }
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        throw new ArgumentException("Unable to parse timeout message", ex);
                    }
                    break;
                case ICUMonitor.Services.MonitorEventTypes.PatientChanged:
                    Manager_NewPatient(null, null);
                    break;
            }
        }

        /// <summary>
        /// Handles a start message whose content holds six level-1 fields: HGM ID, HGM DAT, LQF ID,
        /// LQF DAT, ORL ID and TMT ID. A start for a different ORL is dropped, but the four HGM and
        /// LQF fields are already overwritten by then.
        /// </summary>
        private void StartTimeoutEventHandler(string content)
        {
            string parameters;
            string[] timeoutMessage;
            string orlID = string.Empty;
            string tmtID = string.Empty;

            // Set before parsing, so ActiveTimeout is true even when the message is dropped or
            // fails to parse.
            ActiveTimeout = true;

            try
            {
                timeoutMessage = content.Split(DELIM_LEVEL_1);
                HgmID = timeoutMessage[0];
                HgmDAT = timeoutMessage[1];
                LqfID = timeoutMessage[2];
                LqfDAT = timeoutMessage[3];
                orlID = timeoutMessage[4];
                tmtID = timeoutMessage[5];

                // OrlID is null until a verified-timeouts response arrives, so a start with a
                // non-null ORL ID is ignored until then.
                if(!string.Equals(OrlID, orlID))
                    return;
                DisplayedTmtID = tmtID;

                var hgmIDPair = new Tuple<string, string>("HGMID", HgmID);
                var hgmDATPair = new Tuple<string, string>("HGMDAT", HgmDAT);
                var lqfIDPair = new Tuple<string, string>("LQFID", LqfID);
                var lqfDATPair = new Tuple<string, string>("LQFDAT", LqfDAT);
                var orlIDPair = new Tuple<string, string>("ORLID", OrlID);
                var tmtIDPair = new Tuple<string, string>("TMTID", DisplayedTmtID);
                // MonitorDriven 0 marks a load started by the server's start message;
                // OnLoadInitialStateResponse then treats the loaded timeout as the active one.
                var monitorDrivenPair = new Tuple<string, string>("MonitorDriven", "0");

                parameters = buildParameters(hgmIDPair, hgmDATPair, lqfIDPair, lqfDATPair, orlIDPair, tmtIDPair, monitorDrivenPair);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                throw new ArgumentException("Unable to parse timeout message", ex);
            }

            // The response arrives later through OnLoadInitialStateResponse; until then the
            // question lists keep their old contents.
            this.PatientDataManager.EnqueueCommand(LoadInitialStateCommand, parameters, string.Empty, null, "", new PatientDataManager.OnDemandReadReturn(OnLoadInitialStateResponse), null);
        }

        /// <summary>
        /// Handles an update message with four level-1 fields, each a level-2 list: INIs, item
        /// numbers, raw answers and answer texts. Position i in every list describes the same
        /// question.
        /// </summary>
        private void UpdateTimeoutEventHandler(string content)
        {
            string[] iniUpdates;
            string[] itemUpdates;
            string parameters;

            try
            {
                var timeoutMessage = content.Split(DELIM_LEVEL_1);
                var rawAnswers = timeoutMessage[2].Split(DELIM_LEVEL_2);
                var answerText = timeoutMessage[3].Split(DELIM_LEVEL_2);

                iniUpdates = timeoutMessage[0].Split(DELIM_LEVEL_2);
                itemUpdates = timeoutMessage[1].Split(DELIM_LEVEL_2);

                // Example: INIs A and B with items 1 and 2 set the answers of questions (A,1) and
                // (B,2). Pairs that match no active question are skipped, and a non-numeric item
                // makes int.Parse throw a FormatException, which the catch below does not wrap.
                for (int i = 0; i < iniUpdates.Length; i++)
                {
                    var displayedQuestion = ActiveQuestions.FirstOrDefault(x => x.INI == iniUpdates[i] && x.Item == int.Parse(itemUpdates[i]));
                    if (displayedQuestion != null)
                    {
                        displayedQuestion.RawAnswers = rawAnswers[i];
                        displayedQuestion.AnswerText = answerText[i];
                    }
                }

                var hgmIDPair = new Tuple<string, string>("HGMID", HgmID);
                var hgmDATPair = new Tuple<string, string>("HGMDAT", HgmDAT);
                // The INI and item lists are sent as received, still joined by the level-2
                // delimiter, rather than rebuilt from the split arrays.
                var iniPair = new Tuple<string, string>("INIs", timeoutMessage[0]);
                var itemPair = new Tuple<string, string>("ItemNums", timeoutMessage[1]);
                var displayModePair = new Tuple<string, string>("DisplayMode", ((int)DisplayMode).ToString());
                // Not passed through string.Format here, so the literal text with doubled braces
                // is what gets sent.
                var currentTimeoutStatePair = new Tuple<string, string>("CurrentTimeoutState", "{{0}}");
                parameters = buildParameters(hgmIDPair, hgmDATPair, iniPair, itemPair, displayModePair, currentTimeoutStatePair);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                throw new ArgumentException("Unable to parse timeout message", ex);
            }

            // Snapshot of every active question after the answers above are applied, passed as the
            // callback's extra argument with the command.
            var questionStates = new List<TimeoutQuestionState>();
            foreach (var activeQuestion in ActiveQuestions)
            {
                questionStates.Add(new TimeoutQuestionState(activeQuestion));
            }

            this.PatientDataManager.EnqueueCommand(ItemChangedCommand, parameters, string.Empty, null, string.Empty, new PatientDataManager.OnDemandReadReturn(OnItemChangedResponse), new object[] { questionStates });
        }

        /// <summary>
        /// Content "1" only clears the active question list and the active flag. Any other content,
        /// including empty and "0", also resets the title, both timeout IDs and the verified-list
        /// flags, and ends the spotlight workflow.
        /// </summary>
        private void EndTimeoutEventHandler(string content)
        {
            bool currentDAT = string.Equals(content, "1");
            // When DisplayedQuestions refers to this same list, which happens after
            // OnLoadInitialStateResponse, clearing it also empties the displayed questions.
            ActiveQuestions.Clear();
            ActiveTimeout = false;

            if (!currentDAT)
            {
                TimeoutTitle = string.Empty;
                HgmLqfMismatch = false;
                DisplayedTmtID = string.Empty;
                // Cleared before SetCurrentVerifiedTimeout runs, so that call recomputes each
                // Active flag against an empty active ID as well as clearing the current flags.
                ActiveTmtID = string.Empty;
                SetCurrentVerifiedTimeout(string.Empty);

                ICUMonitor.Services.NotificationManager.FireEvent(new ICUMonitor.Services.MonitorEvent(ICUMonitor.Services.MonitorEventTypes.NotificationRequestMessage, new PatientIdentification(this.PatientID, "", ""), END_SUBTYPE + "^" + messageCount++));

                ICUMonitor.Services.NotificationManager.FireEvent(new ICUMonitor.Services.MonitorEvent(ICUMonitor.Services.MonitorEventTypes.EndSpotlightWorkflow, new PatientIdentification(string.Empty, "", ""), string.Empty, TIMEOUT_ZOOM_WIDGET_IDENTIFICATION_TOKEN));
            }
        }

        /// <summary>
        /// Callback for LoadInitialState. It copies display settings, picks which question list to
        /// show, decides whether the loaded timeout becomes the active one, chooses the current
        /// question, records the timeout in the verified list and announces the start.
        /// </summary>
        private void OnLoadInitialStateResponse(object result)
        {
            var initialState = result as LoadInitialStateResponse;
            string eventSubType = null;

            if (initialState == null)
            {
                throw new ArgumentException("Incorrect initial state response received", "result");
            }
            else
            {
                this.TimeoutTitle = initialState.Title;
                this.ShowAnswers = initialState.ShowAnswers;
                this.DisplayMode = initialState.DisplayMode;
                this.ProgressMode = initialState.ProgressMode;
                this.ShowCustomMessages = initialState.ShowCustomMessages;
                this.StopMessage = initialState.StopMessage;
                this.YieldMessage = initialState.YieldMessage;
                this.NoAlertsMessage = initialState.NoAlertsMessage;
                this.HgmLqfMismatch = initialState.HgmLqfMismatch;
                this.DisplayedTmtID = initialState.TMTID;

                // When reopening the live timeout, the in-memory active questions, which hold
                // answers applied by update messages, are shown instead of the server's copy.
                if(IsDisplayingActive && !string.IsNullOrWhiteSpace(ActiveTmtID))
                {
                    this.DisplayedQuestions = ActiveQuestions;
                }
                else
                {
                    this.DisplayedQuestions = initialState.Questions.ToList();                    
                }

                // A server-started load (MonitorDriven 0) makes the loaded timeout the active one.
                // A load from LoadVerifiedTimeout keeps the existing active ID.
                if (!initialState.MonitorDriven)
                    this.ActiveTmtID = this.DisplayedTmtID;

                // Viewing a timeout other than the active one always switches to active-only
                // display, whatever setting the server sent.
                if (!IsDisplayingActive)
                    this.DisplayMode = DisplayMode.ActiveOnly;

                // After this the two properties may refer to the same list object, so later
                // changes through one are seen through the other.
                if (!initialState.MonitorDriven
                    || this.ActiveQuestions.Count() == 0)
                {
                    this.ActiveQuestions = this.DisplayedQuestions;
                }

                // The current question is the first visible, unanswered question on the form. If
                // all are answered, it is the last visible one; with no visible questions it is
                // null.
                this.CurrentQuestion = this.DisplayedQuestions.FirstOrDefault(x => string.IsNullOrEmpty(x.AnswerText) && x.IsVisible && !x.NotOnSmartForm);
                if (this.CurrentQuestion == null)
                {
                    this.CurrentQuestion = this.DisplayedQuestions.LastOrDefault(x => x.IsVisible && !x.NotOnSmartForm);
                }

                // Marks the loaded timeout as current in the verified list, adding it at the front
                // if it is not there yet.
                SetCurrentVerifiedTimeout(this.TimeoutTitle, HgmID, HgmDAT, LqfID, LqfDAT, OrlID, this.DisplayedTmtID);

                // The expanded spotlight is requested only for the live timeout. A verified
                // timeout opens the workflow with a null subtype.
                eventSubType = (this.IsDisplayingActive ? "StartExpandedSpotlight" : null);

                ICUMonitor.Services.NotificationManager.FireEvent(new ICUMonitor.Services.MonitorEvent(ICUMonitor.Services.MonitorEventTypes.NotificationRequestMessage, new PatientIdentification(this.PatientID, "", ""), START_SUBTYPE + "^" + messageCount++));
                ICUMonitor.Services.NotificationManager.FireEvent(new ICUMonitor.Services.MonitorEvent(ICUMonitor.Services.MonitorEventTypes.SpotlightWorkflow, new PatientIdentification(string.Empty, "", ""), eventSubType, TIMEOUT_ZOOM_WIDGET_IDENTIFICATION_TOKEN));
            }
        }

        /// <summary>
        /// Callback for ItemChanged. A null result is ignored and any other non-ItemChangedResponse
        /// type throws. Alert level and visibility from each delta are copied onto the matching
        /// active question, keyed by INI and item.
        /// </summary>
        private void OnItemChangedResponse(object result)
        {
            if(result == null)
                return;

            if (!(result is ItemChangedResponse))
                throw new ArgumentException("Incorrect item changed response received");

            var itemChangeResponse = result as ItemChangedResponse;
            var deltaQuestions = itemChangeResponse.Deltas;
            
            foreach (var newQuestion in deltaQuestions)
            {
                var displayedQuestion = this.ActiveQuestions.FirstOrDefault(x => x.INI == newQuestion.INI && x.Item == newQuestion.Item);
                if (displayedQuestion != null)
                {
                    displayedQuestion.AlertLevel = newQuestion.AlertLevel;
                    displayedQuestion.IsVisible = newQuestion.IsVisible;
                }
            }

            // The current question is recomputed, and an update announced, only while the active
            // timeout is the one on screen.
            if(this.ActiveTmtID == this.DisplayedTmtID)
            {
                this.CurrentQuestion = this.ActiveQuestions.FirstOrDefault(x => string.IsNullOrEmpty(x.AnswerText) && x.IsVisible && !x.NotOnSmartForm);
                if (this.CurrentQuestion == null)
                {
                    this.CurrentQuestion = this.ActiveQuestions.LastOrDefault(x => x.IsVisible && !x.NotOnSmartForm);
                }

                ICUMonitor.Services.NotificationManager.FireEvent(new ICUMonitor.Services.MonitorEvent(ICUMonitor.Services.MonitorEventTypes.NotificationRequestMessage, new PatientIdentification(this.PatientID, "", ""), UPDATE_SUBTYPE + "^" + messageCount++));
            }
        }

        /// <summary>
        /// Callback for GetAllVerified. It stores the ORL ID that later filters start messages,
        /// replaces the verified list with a new collection and announces the refresh.
        /// </summary>
        private void OnGetAllVerifiedResponse(object result)
        {
            var verifiedTimeoutsResponse = result as GetAllVerifiedResponse;

            if (verifiedTimeoutsResponse == null)
            {
                throw new ArgumentException("Incorrect get all verified timeout response received");
            }
            else
            {
                this.OrlID = verifiedTimeoutsResponse.ORLID;
                if (verifiedTimeoutsResponse.Timeouts != null)
                {
                    // A new collection replaces the old one rather than being filled in place, so
                    // holders of the previous instance keep the old entries.
                    VerifiedTimeouts = new ObservableCollection<VerifiedTimeout>(verifiedTimeoutsResponse.Timeouts);
                    // If the displayed timeout is no longer in the returned list, the displayed ID
                    // is cleared. With a null list it is kept as is.
                    if(!SetCurrentVerifiedTimeout(DisplayedTmtID))
                    {
                        DisplayedTmtID = string.Empty;
                    }
                }
                else
                {
                    VerifiedTimeouts = new ObservableCollection<VerifiedTimeout>();
                }

                ICUMonitor.Services.NotificationManager.FireEvent(new ICUMonitor.Services.MonitorEvent(ICUMonitor.Services.MonitorEventTypes.NotificationRequestMessage, new PatientIdentification(this.PatientID, "", ""), VERIFIED_TIMEOUTS_UPDATED + "^" + messageCount++));
            }
        }

        /// <summary>
        /// Acts only when a different dispatcher is passed. It rebuilds the data manager and runs a
        /// full end reset ("0"), so passing the same dispatcher again keeps all state.
        /// </summary>
        public void SetDispatcher(Dispatcher dispatcher)
        {
            if(dispatcher != this.UIDispatcher)
            {
                this.UIDispatcher = dispatcher;
                InitializePatientDataManager();
                EndTimeoutEventHandler("0");
            }
        }

        /// <summary>
        /// Stops and destroys any previous manager before creating a new one, then asks for the
        /// verified timeouts. That request is sent only if the conditions in GetAllVerifiedTimeouts
        /// hold.
        /// </summary>
        private void InitializePatientDataManager()
        {
            if (this.PatientDataManager != null)
            {
                this.PatientDataManager.Stop();
                this.PatientDataManager.Destroy();
            }

            this.PatientDataManager = new PatientDataManager(null, string.Empty);
            this.PatientDataManager.Run(false);
            GetAllVerifiedTimeouts();
        }

        /// <summary>
        /// Opens a verified timeout chosen on the monitor. It stores its IDs as the displayed
        /// timeout and requests its state with MonitorDriven 1, so the active timeout ID stays
        /// unchanged.
        /// </summary>
        public void LoadVerifiedTimeout(string hgmID, string hgmDAT, string lqfID, string lqfDAT, string orlID, string tmtID)
        {
            this.HgmID = hgmID;
            this.HgmDAT = hgmDAT;
            this.LqfID = lqfID;
            this.LqfDAT = lqfDAT;
            this.DisplayedTmtID = tmtID;

            string parameters;

            var hgmIDPair = new Tuple<string, string>("HGMID", HgmID);
            var hgmDATPair = new Tuple<string, string>("HGMDAT", HgmDAT);
            var lqfIDPair = new Tuple<string, string>("LQFID", LqfID);
            var lqfDATPair = new Tuple<string, string>("LQFDAT", LqfDAT);
            // The ORL ID sent is the stored OrlID field from the last verified-timeouts response.
            var orlIDPair = new Tuple<string, string>("ORLID", OrlID);
            var tmtIDPair = new Tuple<string, string>("TMTID", DisplayedTmtID);
            var monitorDrivenPair = new Tuple<string, string>("MonitorDriven", "1");

            parameters = buildParameters(hgmIDPair, hgmDATPair, lqfIDPair, lqfDATPair, orlIDPair, tmtIDPair, monitorDrivenPair);

            // This notification carries subtype 5 alone, with no counter, and is fired before the
            // load request is queued.
            ICUMonitor.Services.NotificationManager.FireEvent(new ICUMonitor.Services.MonitorEvent(ICUMonitor.Services.MonitorEventTypes.NotificationRequestMessage, new PatientIdentification(PatientID, "", ""), VERIFIED_TIMEOUT_LOADED));
            this.PatientDataManager.EnqueueCommand(LoadInitialStateCommand, parameters, string.Empty, null, "", new PatientDataManager.OnDemandReadReturn(OnLoadInitialStateResponse), null);
        }

        /// <summary>
        /// Closes the timeout on screen: it clears every current flag, the displayed ID, the
        /// current question and the displayed list, then ends the spotlight. The active timeout ID
        /// is left as it is.
        /// </summary>
        public void CloseCurrentTimeout()
        {
            foreach(var timeout in VerifiedTimeouts)
            {
                if(timeout.Active && timeout.IsCurrent)
                {
                    // If the closed timeout is the live one, its questions are copied into a new
                    // list first, because clearing DisplayedQuestions below would otherwise also
                    // empty the list it shares with ActiveQuestions.
                    ActiveQuestions = DisplayedQuestions.ToList();
                }

                timeout.IsCurrent = false;
            }

            this.CurrentQuestion = null;
            this.DisplayedTmtID = string.Empty;
            DisplayedQuestions.Clear();

            // Unlike the server-driven end, this notification puts "1" between the end subtype and
            // the counter, for example "3^1^7".
            var eventSubType = END_SUBTYPE + "^1^";

            ICUMonitor.Services.NotificationManager.FireEvent(new ICUMonitor.Services.MonitorEvent(ICUMonitor.Services.MonitorEventTypes.NotificationRequestMessage, new PatientIdentification(this.PatientID, "", ""), eventSubType + messageCount++));

            ICUMonitor.Services.NotificationManager.FireEvent(new ICUMonitor.Services.MonitorEvent(ICUMonitor.Services.MonitorEventTypes.EndSpotlightWorkflow, new PatientIdentification(string.Empty, "", ""), string.Empty, TIMEOUT_ZOOM_WIDGET_IDENTIFICATION_TOKEN));
        }

        /// <summary>
        /// Requests the verified list only when a patient ID is set, a data manager exists and
        /// IsFlightboard is true; otherwise it does nothing and the list keeps its contents.
        /// </summary>
        private void GetAllVerifiedTimeouts()
        {
            if(!string.IsNullOrWhiteSpace(PatientID) && this.PatientDataManager != null && IsFlightboard)
            {
                this.PatientDataManager.EnqueueCommand(GetAllVerifiedCommand, string.Empty, string.Empty, null, "", new PatientDataManager.OnDemandReadReturn(OnGetAllVerifiedResponse), null);
            }
        }

        /// <summary>
        /// Joins name=value pairs, each prefixed with a caret. For example, ("HGMID","12") and
        /// ("MonitorDriven","0") give "^HGMID=12^MonitorDriven=0". Values are inserted unescaped,
        /// and a null array gives an empty string.
        /// </summary>
        private string buildParameters(params Tuple<string, string>[] parameters)
        {
            if (parameters == null)
                return string.Empty;

            StringBuilder builder = new StringBuilder();
            foreach (var parameter in parameters)
            {
                builder.Append("^");
                builder.Append(parameter.Item1);
                builder.Append("=");
                builder.Append(parameter.Item2);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Makes the given timeout current in the verified list. If no entry has its TMT ID, a new
        /// entry marked current and active is added at the front of the list.
        /// </summary>
        private void SetCurrentVerifiedTimeout(string timeoutTitle, string hgmID, string hgmDAT, string lqfID, string lqfDAT, string orlID, string tmtID)
        {
            if(!SetCurrentVerifiedTimeout(tmtID))
            {
                VerifiedTimeouts.Insert(0, new VerifiedTimeout()
                {
                    Title = timeoutTitle,
                    HGMID = this.HgmID,
                    HGMDAT = this.HgmDAT,
                    LQFID = this.LqfID,
                    LQFDAT = this.LqfDAT,
                    ORLID = orlID,
                    TMTID = tmtID,
                    IsCurrent = true,
                    Active = true
                });
            }
        }

        /// <returns>Returns true if the timeout was found in the list of verified timeouts</returns>
        private bool SetCurrentVerifiedTimeout(string tmtID)
        {
            // Every entry is visited even after a match, so all IsCurrent and Active flags are
            // rewritten on each call.
            bool foundMatch = false;

            foreach(VerifiedTimeout timeout in VerifiedTimeouts)
            {
                foundMatch |= (timeout.TMTID == tmtID);

                timeout.IsCurrent = (timeout.TMTID == tmtID);
                // Active means the entry belongs to the live timeout and is not yet verified.
                // Example: with entries A and B, tmtID "B", and ActiveTmtID "A" where A is
                // unverified, A becomes active but not current, B becomes current but not active,
                // and the method returns true.
                timeout.Active = ((timeout.TMTID == this.ActiveTmtID) && !timeout.IsVerified);

                if (timeout.IsCurrent)
                {
                    // When no entry matches, CurrentTimeout keeps its previous value; with
                    // duplicate TMT IDs, the last match wins.
                    CurrentTimeout = timeout;
                }
            }

            return foundMatch;
        }
    }
}
