namespace Epic.Clinical.ICU
{
    using System.Collections.Generic;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;
    using System.Runtime.Serialization;

    /// <summary>
    /// One row of a patient list: the patient, the environment it comes from and the column values
    /// (PatientData, null until the row's data has been loaded). The client adds the list it came
    /// from and the column services that fill it.
    /// </summary>
    [DataContract]
    public class PatientListEntry : ECFObject
    {
        [DataMember] public string RowID { get; set; }
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string PatientDAT { get; set; }
        [DataMember] public string EnvironmentID { get; set; }
        [DataMember] public string PatientTimeZoneID { get; set; }
        [DataMember] public string[] PatientData { get; set; }

        public string SourceListID { get; set; }
        public PatientListType SourceListType { get; set; }
        public Dictionary<int, string> ServiceIdentifiers { get; set; }
        public Dictionary<int, string> ServiceParameters { get; set; }

        public PatientIdentification PatientIdentifier
        {
            get { return new PatientIdentification(PatientID, string.Empty, EnvironmentID); }
        }
    }

    /// <summary>
    /// A row of an incremental patient-list load, matched to its PatientListEntry by RowID.
    /// </summary>
    [DataContract]
    public class PatientListIncEntry : PatientListEntry
    {
    }

    /// <summary>
    /// An image the server names for patient-list cells.
    /// </summary>
    [DataContract]
    public class PatientListImageDictionaryEntry : ECFObject
    {
    }

    [DataContract]
    public class RecentPatientEntry : ECFObject
    {
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string PatientDAT { get; set; }
        [DataMember] public string PatientName { get; set; }
        [DataMember] public string EnvironmentID { get; set; }
        [DataMember] public string PatientTimeZoneID { get; set; }
        [DataMember] public string HospitalName { get; set; }
        [DataMember] public string DepartmentName { get; set; }
        [DataMember] public string RoomName { get; set; }
        [DataMember] public string BedName { get; set; }
        [DataMember] public System.DateTime LastReviewedInstant { get; set; }
    }

    /// <summary>
    /// A patient list a user or a department can pick.
    /// </summary>
    [DataContract]
    public class MyList : ECFObject
    {
    }

    /// <summary>
    /// The lists of one provider.
    /// </summary>
    [DataContract]
    public class ProviderMyLists : ECFObject
    {
    }

    [DataContract]
    public class RTLSProvider : ECFObject
    {
        [DataMember] public string EmpID { get; set; }
        [DataMember] public string ProviderName { get; set; }
        [DataMember] public string ProviderToken { get; set; }
    }

    /// <summary>
    /// A view (screen layout) the monitor shows on one screen.
    /// </summary>
    [DataContract]
    public class ViewObject : ECFObject
    {
        [DataMember] public int ScreenNumber { get; set; }
        [DataMember] public string View { get; set; }
    }

    [DataContract]
    public class RestrictedOverride : ECFObject
    {
    }

    /// <summary>
    /// A server event the monitor was subscribed to, as polled with GetEvents.
    /// </summary>
    [DataContract]
    public class NotificationEvent : ECFObject
    {
        [DataMember] public string EventType { get; set; }
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public System.DateTime Instant { get; set; }
        [DataMember] public int Context { get; set; }
    }

    [DataContract]
    public class FileEventObject : ECFObject
    {
        [DataMember] public string EventID { get; set; }
        [DataMember] public string EventName { get; set; }
    }

    [DataContract]
    public class StartEndECF : ECFObject
    {
        [DataMember] public string Type { get; set; }
        [DataMember] public string StartEvent { get; set; }
        [DataMember] public string EndEvent { get; set; }
        [DataMember] public string Severity { get; set; }
    }

    [DataContract]
    public class ColorIconECF : ECFObject
    {
        [DataMember] public string Severity { get; set; }
        [DataMember] public string Color { get; set; }
        [DataMember] public string Icon { get; set; }
        [DataMember] public int? SortPriority { get; set; }
        [DataMember] public int AudioRepeat { get; set; }
    }

    [DataContract]
    public class ToastTypeConfigurationObject : ECFObject
    {
    }

    [DataContract]
    public class PrerecordedSoundEntry : ECFObject
    {
        [DataMember] public string RuleID { get; set; }
        [DataMember] public string EventID { get; set; }
        [DataMember] public string Name { get; set; }
    }

    [DataContract]
    public class ECALVendorIdentifier : ECFObject
    {
        [DataMember] public ECALVendorType VendorType { get; set; }
        [DataMember] public string DeviceType { get; set; }
    }

    /// <summary>The maker of a web-client camera, which decides the scripts its page loads.</summary>
    public enum ECALVendorType
    {
        TrueConnect,
        Axis,
    }

    [DataContract]
    public class PAFIcon : ECFObject
    {
    }

    /// <summary>
    /// A file kept on the Web Blob Server.
    /// </summary>
    [DataContract]
    public class BlobFile : ECFObject
    {
        [DataMember] public string WebBlobFileID { get; set; }
        [DataMember] public string FileName { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract]
    public class DeviceURIs : ECFObject
    {
    }

    /// <summary>
    /// A speaker in a patient's room (an Axis audio device): the video library plays sounds to it
    /// over VAPIX, so it says how to reach it.
    /// </summary>
    [DataContract]
    public class Speaker : ECFObject, IVapixInfoProvider
    {
        [DataMember] public string SpeakerDeviceID { get; set; }
        [DataMember] public string IpAddress { get; set; }
        [DataMember] public string CameraNumber { get; set; }
        [DataMember] public int Encryption { get; set; }
        [DataMember] public int PingTimeout { get; set; }
        [DataMember] public string MediaURL { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string Password { get; set; }

        public System.Net.NetworkCredential NetCred
        {
            get { return new System.Net.NetworkCredential(UserName, Password); }
        }
    }
}
