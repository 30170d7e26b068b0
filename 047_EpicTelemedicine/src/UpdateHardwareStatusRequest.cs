namespace Epic.Telemedicine
{
    /// <summary>
    /// UpdateHardwareStatus request, which corresponds to the C2Call "Epic.DataContract.Telemedicine.UpdateHardwareStatus.Request" context type.
    /// This request is from the ePSC to C4.
    /// </summary>
    public class UpdateHardwareStatusRequest
    {
        /// <summary>
        /// A unique identifier for the Epic patient, with or without the PatientIdType included.
        /// Used to identify the Epic patient in combination with PatientIdType.
        /// If both PatientId and VideoVisitKey are sent, do not process VideoVisitKey and only process PatientId.
        /// If this is sent in combination with SSO info, ignore PatientId.
        /// </summary>
        public string PatientID { get; set; }

        /// <summary>
        /// A value that is used to identify the type of PatientId that is being sent in the request.
        /// Used to identify the Epic patient if PatientId is provided and PatientId doesn’t also contain the PatientIdType.
        /// </summary>
        public string PatientIDType { get; set; }

        /// <summary>
        /// Specifies the date that the patient arrived for a patient encounter.
        /// Used to identify one scheduled video visit for the patient, if PatientId is provided.
        /// </summary>
        public string Dat { get; set; }

        /// <summary>
        /// This field stores an encounter CSN.
        /// Used to identify the encounter for a video visit.
        /// </summary>
        public string Csn { get; set; }

        /// <summary>
        /// A Guid that uniquely identifies the video visit. This string is the concatenation of PatientIdNormalized,
        /// VisitCsn, and VisitDateUnixtime. When this is sent, UsingVideoVisitDefaults will be sent as false,
        /// PatientId, PatientIdType, Dat, and Csn should be ignored.
        /// </summary>
        public string VideoVisitKey { get; set; }

        /// <summary>
        /// Represents roles of users attempting to log into telemedicine.
        /// </summary>
        public UserRole UserRole { get; set; }

        /// <summary>
        /// A unique identifier (generally a numeric identifier) for the user that is logging in, along with a UserIDType.
        /// Generally, a person will have the same ID and IDType in both Epic’s EMP table and MyChart’s WPR table.
        /// This combination is generally stored in Epic’s AUS ID table.
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// A value that is used to identify the type of WPR_ID that is being sent in the request.
        /// </summary>
        public string UserIDType { get; set; }

        /// <summary>
        /// A unique identifier for the MyChart user attempting to join telemedicine visit.
        /// </summary>
        public string MyChartAccountID { get; set; }

        /// <summary>
        /// This value is used to identify the type of MyChartAccountId that is being sent in the request.
        /// </summary>
        public string MyChartAccountIDType { get; set; }

        /// <summary>
        /// Stores what the client is, such as MyChart or medical assistant.
        /// </summary>
        public ClientContext Context { get; set; }

        /// <summary>
        /// This value is dynamically generated and used to maintain unique MyChart sessions.
        /// </summary>
        public string SessionID { get; set; }

        /// <summary>
        /// This data structure contains fields in the scheduling database indicating the status of hardware tests performed by the user. This
        /// is a string array in the form of:
        /// Field1Key~Field1Value®Field2Key~Field2Value® … FieldNKey~FieldNValue. Available keys: VideoOk, MicrophoneOk, SpeakersOk. Values are y, n, or blank.
        /// </summary>
        public HardwareStatus HardwareStatus { get; set; }

        /// <summary>
        /// This value is used to capture the browser the user is using.
        /// </summary>
        public Browser Browser { get; set; }

        /// <summary>
        /// This value is used to capture the operating system type version the user’s device is running.
        /// </summary>
        public OperatingSystem OperatingSystem { get; set; }
    }
}
