using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Epic.Clinical.ICU;

namespace Epic.Clinical.OR.Flightboard.Timeout
{
    /// <summary>Request to get all verified timeouts to show</summary>
    [DataContract]
    public class GetAllVerifiedRequest : ECFPatientRequest
    {

    }

    /// <summary>
    ///     Response to get all verified timeouts to show
    /// </summary>
    [DataContract]
    public class GetAllVerifiedResponse : ECFResponse
    {
        /// <summary>
        /// Null and empty are different states: null means the list was never set, while an empty
        /// array means there are no verified timeouts to show.
        /// </summary>
        private VerifiedTimeout[] _timeouts;
        /// <summary>
        /// This is a string here, but an int in LoadInitialStateRequest.ORLID, so a value copied
        /// between the two messages has to be converted.
        /// </summary>
        private string _orlID;

        /// <summary>ORL ID</summary>
        [DataMember]
        public string ORLID
        {
            get { return _orlID; }
            set
            {
                _orlID = value;
                NotifyPropertyChanged("ORLID");
            }
        }

        /// <summary>
        /// Each entry carries its own ORLID, HGMID and LQFID, so the client can confirm a timeout
        /// without going back to the response-level ORLID.
        /// </summary>
        [DataMember]
        public VerifiedTimeout[] Timeouts
        {
            get { return _timeouts; }
            set
            {
                _timeouts = value;
                NotifyPropertyChanged("Timeouts");
            }
        }
    }


    /// <summary>
    ///     Request to get all the changes in the timeout since the last update
    /// </summary>
    [DataContract]
    public class ItemChangedRequest : ECFPatientRequest
    {
        /// <summary>
        /// All identifiers in this request are passed as strings; the client does not parse them.
        /// </summary>
        private string _hgmId;
        private string _inis;
        private string _itemNums;
        private string _hgmDAT;
        private int _displayMode;
        private List<TimeoutQuestionState> _currentTimeoutState;
      
        /// <summary>OR hand off note ID</summary>
        [DataMember]
        public string HGMID
        {
            get { return _hgmId; }
            set
            {
                _hgmId = value;
                NotifyPropertyChanged("HGMID");
            }
        }

        /// <summary>Full HGP ID. The server will figure out the OT name and section numbers</summary>
        [DataMember]
        public string HGMDAT
        {
            get { return _hgmDAT; }
            set
            {
                _hgmDAT = value;
                NotifyPropertyChanged("HGMDAT");
            }
        }

        /// <summary>Internal names</summary>
        [DataMember]
        public string INIs
        {
            get { return _inis; }
            set
            {
                _inis = value;
                NotifyPropertyChanged("INIs");
            }
        }

        /// <summary>Subsection line numbers to be loaded in csv (i.e. 3,4,5,8.1,8.2 for items 13 and 3)</summary>
        [DataMember]
        public string ItemNums
        {
            get { return _itemNums; }
            set
            {
                _itemNums = value;
                NotifyPropertyChanged("ItemNums");
            }
        }
    
        /// <summary>
        /// This is a raw int with no enum wrapper here, so the client has to send the same numbers
        /// that LoadInitialStateResponse.DisplayMode uses.
        /// </summary>
        [DataMember]
        public int DisplayMode
        {
            get { return _displayMode; }
            set
            {
                _displayMode = value;
                NotifyPropertyChanged("DisplayMode");
            }
        }

        /// <summary>
        /// This is the client's current view of the answers, so the server can work out what has
        /// changed since then. A null list and an empty list may mean different things to the
        /// server.
        /// </summary>
        [DataMember]
        public List<TimeoutQuestionState> CurrentTimeoutState
        {
            get { return _currentTimeoutState; }
            set
            {
                _currentTimeoutState = value;
                NotifyPropertyChanged("CurrentTimeoutState");
            }
        } 
    }

    /// <summary>
    ///     Response to push the most current items and their answers for the timeout to the client
    /// </summary>
    [DataContract]
    public class ItemChangedResponse : ECFResponse
    {
        private TimeoutQuestion[] _deltas;

        /// <summary>
        /// Only the questions that changed are sent here, not the full set in
        /// LoadInitialStateResponse.Questions. Apply them on top of the existing list instead of
        /// replacing it.
        /// </summary>
        [DataMember]
        public TimeoutQuestion[] Deltas
        {
            get { return _deltas; }
            set
            {
                _deltas = value;
                NotifyPropertyChanged("Deltas");
            }
        }
    }

    /// <summary>
    ///     Response to load the initial state of the timeout
    /// </summary>
    [DataContract]
    public class LoadInitialStateResponse : ECFResponse
    {
        private string _title;
        private int _mode;
        private int _qxQProgressMode;
        private int _isAnswerShown;
        private TimeoutQuestion[] _questions;
        private bool _hgmLqfMismatch;
        private bool _monitorDriven;
        private string _tmtID;
        private bool _showCustomMessages;
        private string _stopMessage;
        private string _yieldMessage;
        private string _noAlertsMessage;

        [DataMember]
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                NotifyPropertyChanged("Title");
            }
        }
        /// <summary>
        /// Only the int is serialized; the getter is private, so code reads the value through
        /// DisplayMode.
        /// </summary>
        [DataMember]
        public int Mode
        {
            private get { return _mode; }
            set
            {
                _mode = value;
                // Both names are raised because the DisplayMode binding reads this field. Without
                // the second notification, the UI bound to the enum would stay stale.
                NotifyPropertyChanged("Mode");
                NotifyPropertyChanged("DisplayMode");
            }
        }

        /// <summary>
        /// There is no DataMember here, so this wrapper never goes over the wire. The cast does not
        /// check the value, so an unknown int comes through as an undefined enum value.
        /// </summary>
        public DisplayMode DisplayMode
        {
            get { return (DisplayMode)Mode; }
            set { Mode = (int)value; }
        }

        /// <summary>
        ///     Determines whether the Timeout is in Question by Question mode
        /// </summary>
        [DataMember]
        public int QxQProgressMode
        {
            // The getter is private, so callers use ProgressMode. DataContractSerializer can still
            // read the private getter, which is why the value serializes.
            private get { return _qxQProgressMode; }
            set
            {
                _qxQProgressMode = value;
                NotifyPropertyChanged("QxQProgressMode");
                // ProgressMode is derived from this field, so it is notified here too.
                NotifyPropertyChanged("ProgressMode");
            }
        }

        /// <summary>
        /// This is an unvalidated cast of QxQProgressMode, and it is not serialized itself.
        /// </summary>
        public ProgressMode ProgressMode
        {
            get { return (ProgressMode)QxQProgressMode; }
            set { QxQProgressMode = (int) value; }
        }

        /// <summary>
        ///     Determines whether to show the warning owner box answers initially
        /// </summary>
        [DataMember]
        public int IsAnswerShown
        {
            // Only this int is sent; ShowAnswers is the typed view of it.
            private get { return _isAnswerShown; }
            set
            {
                _isAnswerShown = value;
                NotifyPropertyChanged("IsAnswerShown");
                // ShowAnswers wraps this field, so bindings to it are refreshed from here.
                NotifyPropertyChanged("ShowAnswers");
            }
        }

        /// <summary>
        /// The three message strings below only matter when this flag is true.
        /// </summary>
        [DataMember]
        public bool ShowCustomMessages
        {
            get { return _showCustomMessages; }
            set
            {
                _showCustomMessages = value;
                NotifyPropertyChanged("ShowCustomMessages");
            }
        }
        
        [DataMember]
        public string StopMessage
        {
            get { return _stopMessage; }
            set
            {
                _stopMessage = value;
                NotifyPropertyChanged("StopMessage");
            }
        }
        
        [DataMember]
        public string YieldMessage
        {
            get { return _yieldMessage; }
            set
            {
                _yieldMessage = value;
                NotifyPropertyChanged("YieldMessage");
            }
        }
        
        [DataMember]
        public string NoAlertsMessage
        {
            get { return _noAlertsMessage; }
            set
            {
                _noAlertsMessage = value;
                NotifyPropertyChanged("NoAlertsMessage");
            }
        }

        /// <summary>Indicates whether the timeout is monitor-driven or not</summary>
        [DataMember]
        public bool MonitorDriven
        {
            get { return _monitorDriven; }
            set
            {
                _monitorDriven = value;
                NotifyPropertyChanged("MonitorDriven");
            }
        }

        /// <summary>
        /// This is a string here, but an int in LoadInitialStateRequest.TMTID.
        /// </summary>
        [DataMember]
        public string TMTID
        {
            get { return _tmtID; }
            set
            {
                _tmtID = value;
                NotifyPropertyChanged("TMTID");
            }
        }

        /// <summary>
        /// This wrapper is not serialized, and it casts without checking that the value is defined.
        /// </summary>
        public ShowAnswers ShowAnswers
        {
            get { return (ShowAnswers)IsAnswerShown; }
            set { IsAnswerShown = (int) value; }
        }

        /// <summary>Indicates a mismatch between the LQF being viewed and the current HGM</summary>
        [DataMember]
        public bool HgmLqfMismatch
        {
            get { return _hgmLqfMismatch; }
            set
            {
                _hgmLqfMismatch = value;
                NotifyPropertyChanged("HgmLqfMismatch");
            }
        }

        [DataMember]
        public TimeoutQuestion[] Questions
        {
            get { return _questions; }
            set
            {
                _questions = value;
                NotifyPropertyChanged("Questions");
            }
        }
    }

    /// <summary>
    ///     Request to load the initial state of the Timeout
    /// </summary>
    [DataContract]
    public class LoadInitialStateRequest : ECFPatientRequest
    {
        /// <summary>
        /// Unlike the other messages, the ORL and TMT IDs are ints here, so non-numeric IDs cannot
        /// be sent in this request.
        /// </summary>
        private int _orlId;
        private int _tmtID;
        private string _hgmId;
        private string _hgmDAT;
        private string _lqfID;
        private string _lqfDAT;
        private bool _monitorDriven;

        /// <summary>OR hand off note ID</summary>
        [DataMember]
        public string HGMID
        {
            get { return _hgmId; }
            set
            {
                _hgmId = value;
                NotifyPropertyChanged("HGMID");
            }
        }

        /// <summary>Full HGP ID. The server will figure out the OT name and section numbers</summary>
        [DataMember]
        public string HGMDAT
        {
            get { return _hgmDAT; }
            set
            {
                _hgmDAT = value;
                NotifyPropertyChanged("HGMDAT");
            }
        }

        /// <summary>LQF ID</summary>
        [DataMember]
        public string LQFID
        {
            get { return _lqfID; }
            set
            {
                _lqfID = value;
                NotifyPropertyChanged("LQFID");
            }
        }

        /// <summary>LQF DAT</summary>
        [DataMember]
        public string LQFDAT
        {
            get { return _lqfDAT; }
            set
            {
                _lqfDAT = value;
                NotifyPropertyChanged("LQFDAT");
            }
        }

        /// <summary>ORL ID</summary>
        [DataMember]
        public int ORLID
        {
            get { return _orlId; }
            set
            {
                _orlId = value;
                NotifyPropertyChanged("ORLID");
            }
        }

        /// <summary>
        ///     OR Timeout Template ID
        /// </summary>
        [DataMember]
        public int TMTID
        {
            get { return _tmtID; }
            set
            {
                _tmtID = value;
                NotifyPropertyChanged("TMTID");
            }
        }

        /// <summary>Indicates whether the timeout is monitor-driven or not</summary>
        [DataMember]
        public bool MonitorDriven
        {
            get { return _monitorDriven; }
            set
            {
                _monitorDriven = value;
                NotifyPropertyChanged("MonitorDriven");
            }
        }
    }

    /// <summary>
    ///     Timeout for the Flightboard screen.
    /// </summary>
    [DataContract]
    public class VerifiedTimeout : ECFObject
    {
        private string _title;
        private string _tmtID;
        private string _hgmID;
        private string _hgmDAT;
        private string _orlID;
        private string _lqfDAT;
        private string _lqfID;
        private bool _isVerified;
        /// <summary>
        /// This initializer does not run when the object is deserialized, because
        /// DataContractSerializer skips constructors. It is harmless, since MinValue is also the
        /// default for DateTime. Treat MinValue as "not verified yet".
        /// </summary>
        private DateTime _verifiedTime = DateTime.MinValue;

        /// <summary>The name of the timeout</summary>
        [DataMember]
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                NotifyPropertyChanged("Title");
            }
        }

        /// <summary>Backing SER ID/template ID (in the form 34355-1 for version 1)</summary>
        [DataMember]
        public string TMTID
        {
            get { return _tmtID; }
            set
            {
                _tmtID = value;
                NotifyPropertyChanged("TMTID");
            }
        }

        /// <summary>The time that the timeout was confirmed</summary>
        [DataMember]
        public DateTime VerifiedTime
        {
            get { return _verifiedTime; }
            set
            {
                _verifiedTime = value;
                NotifyPropertyChanged("VerifiedTime");
            }
        }

        /// <summary>Is the timeout verified?</summary>
        [DataMember]
        public bool IsVerified
        {
            get { return _isVerified; }
            set
            {
                _isVerified = value;
                NotifyPropertyChanged("IsVerified");
            }
        }

        /// <summary>The OR Handoff Note iD for confirmation</summary>
        [DataMember]
        public string HGMID
        {
            get { return _hgmID; }
            set
            {
                _hgmID = value;
                NotifyPropertyChanged("HGMID");
            }
        }

        /// <summary>
        ///     The full HGM ID. The server will figure out the name and section numbers to use from the DAT
        /// </summary>
        [DataMember]
        public string HGMDAT
        {
            get { return _hgmDAT; }
            set
            {
                _hgmDAT = value;
                NotifyPropertyChanged("HGMDAT");
            }
        }

        /// <summary>ORL ID for confirmation</summary>
        [DataMember]
        public string ORLID
        {
            get { return _orlID; }
            set
            {
                _orlID = value;
                NotifyPropertyChanged("ORLID");
            }
        }

        /// <summary>
        ///     Internal template ID. Ex OTP78-1
        /// </summary>
        [DataMember]
        public string LQFDAT
        {
            get { return _lqfDAT; }
            set
            {
                _lqfDAT = value;
                NotifyPropertyChanged("LQFDAT");
            }
        }

        /// <summary>LQF ID for confirmation</summary>
        [DataMember]
        public string LQFID
        {
            get { return _lqfID; }
            set
            {
                _lqfID = value;
                NotifyPropertyChanged("LQFID");
            }
        }

        /// <summary>Indicates if the timeout is the current handoff or not</summary>
        public bool IsCurrent
        {
            get;
            set;
        }

        /// <summary>Indicates if the timeout is active or not</summary>
        public bool Active
        {
            get;
            set;
        }
    }
}
