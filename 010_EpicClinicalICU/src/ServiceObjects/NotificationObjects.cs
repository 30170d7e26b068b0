namespace Epic.Clinical.ICU
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// A user notification (alert, nurse call, device alert ...) as the server loads it, with the
    /// reply choices the user may answer with.
    /// </summary>
    [DataContract]
    public class LoadUserNotificationResponse : ECFResponse
    {
        [DataMember] public string UserID { get; set; }
        [DataMember] public string PNNID { get; set; }
        [DataMember] public string UUID { get; set; }
        [DataMember] public string EptID { get; set; }
        [DataMember] public string EptDAT { get; set; }
        [DataMember] public string Priority { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public string PatientName { get; set; }
        [DataMember] public string PatientDemographics { get; set; }
        [DataMember] public string PatientLocation { get; set; }
        [DataMember] public BlobFile PatientPhotoFile { get; set; }
        [DataMember] public string DatabaseSendInstant { get; set; }
        [DataMember] public string DatabaseExpireInstant { get; set; }
        [DataMember] public List<AlertAction> Actions { get; set; }
        [DataMember] public string AlertType { get; set; }
        [DataMember] public string EventType { get; set; }
        [DataMember] public string Value { get; set; }
        [DataMember] public string SourceName { get; set; }
        [DataMember] public string UnitsName { get; set; }
        [DataMember] public string Abnormality { get; set; }
        [DataMember] public string ReferenceRange { get; set; }
        [DataMember] public string DeviceName { get; set; }
        [DataMember] public bool HasPatientMismatch { get; set; }
        [DataMember] public string WaveformURL { get; set; }
        [DataMember] public string WaveformFilename { get; set; }
        [DataMember] public double WaveformWidth { get; set; }
        [DataMember] public double WaveformHeight { get; set; }

        /// <summary>
        /// A reply choice: the line number the server files and the text on its button.
        /// </summary>
        [DataContract]
        public class AlertAction : ECFObject
        {
            [DataMember] public string Number { get; set; }
            [DataMember] public string DisplayText { get; set; }

            public AlertAction Clone()
            {
                return new AlertAction { Number = Number, DisplayText = DisplayText };
            }
        }
    }

    [DataContract]
    public class GetRemoteRoomAlarmEventResponse : ECFResponse
    {
        [DataMember] public bool HasAlarm { get; set; }
        [DataMember] public DateTime EventInstant { get; set; }
        [DataMember] public string EventUserName { get; set; }
    }

    [DataContract]
    public class FileRemoteRoomAlarmResponse : ECFResponse
    {
        [DataMember] public bool Success { get; set; }
        [DataMember] public DateTime? EventInstant { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string IEVID { get; set; }
        [DataMember] public string IEVLN { get; set; }
    }

    /// <summary>
    /// Where a patient is: the header of the patient-list notifications.
    /// </summary>
    [DataContract]
    public class GetPLNHeaderResponse : ECFResponse
    {
        [DataMember] public string RoomName { get; set; }
        [DataMember] public string BedName { get; set; }
    }

    [DataContract]
    public class GetPatientPLNsResponse : ECFResponse
    {
    }
}

namespace Epic.Clinical.ICU
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A country or locale settings file of the internationalization settings (LoadCountryInfo,
    /// LoadLocaleInfo).
    /// </summary>
    [DataContract]
    public class LoadSettingsFileRequest : ECFRequest
    {
        [DataMember] public string CountryID { get; set; }
        [DataMember] public string LocaleID { get; set; }
    }

    [DataContract]
    public class LoadSettingsFileResponse : ECFResponse
    {
        [DataMember] public string SettingsXml { get; set; }
    }
}
