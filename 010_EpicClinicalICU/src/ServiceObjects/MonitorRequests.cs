namespace Epic.Clinical.ICU
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    // Requests of the monitor client's commands, built from their "^Name=value" parameter strings
    // (the service layer binds each name to the property of that name).

    [DataContract]
    public class LoadDashboardLayoutRequest : ECFRequest
    {
        [DataMember] public string LayoutID { get; set; }
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string PatientDAT { get; set; }
        [DataMember] public string DisableViewOverrides { get; set; }
    }

    [DataContract]
    public class LoadAvailableLayoutsRequest : ECFRequest
    {
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string PatientDAT { get; set; }
        [DataMember] public string DisableViewOverrides { get; set; }
        [DataMember] public string UserToken { get; set; }
    }

    [DataContract]
    public class GetOverrideLayoutsRequest : ECFRequest
    {
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string PatientDAT { get; set; }
        [DataMember] public AvailableLayouts[] Layouts { get; set; }
    }

    [DataContract]
    public class LoadUserNotificationRequest : ECFRequest
    {
        [DataMember] public string Type { get; set; }
        [DataMember] public string UserID { get; set; }
        [DataMember] public string PNNID { get; set; }
        [DataMember] public string UUID { get; set; }
    }

    [DataContract]
    public class UpdateReplyChoiceRequest : ECFRequest
    {
        [DataMember] public string PNNID { get; set; }
        [DataMember] public string ActionLine { get; set; }
    }

    [DataContract]
    public class UpdateReplyChoiceResponse : ECFResponse
    {
    }

    [DataContract]
    public class GetPLNHeaderRequest : ECFRequest
    {
        [DataMember] public string PatientID { get; set; }
    }

    [DataContract]
    public class GetRemoteRoomAlarmEventRequest : ECFRequest
    {
        [DataMember] public string PatientCSN { get; set; }
        [DataMember] public string StartEvent { get; set; }
        [DataMember] public string EndEvent { get; set; }
    }

    [DataContract]
    public class FileRemoteRoomAlarmRequest : GetRemoteRoomAlarmEventRequest
    {
        [DataMember] public string IEVID { get; set; }
        [DataMember] public string IEVLN { get; set; }
        [DataMember] public string Cancel { get; set; }
        [DataMember] public string IsStart { get; set; }
    }

    [DataContract]
    public class MatchORDsToVCGsRequest : ECFRequest
    {
        [DataMember] public string VcgIDs { get; set; }
        [DataMember] public string OrdIDs { get; set; }
    }

    [DataContract]
    public class UnloadLayoutRequest : ECFRequest
    {
    }

    [DataContract]
    public class TokenKeepAliveRequest : ECFRequest
    {
        [DataMember] public string UserToken { get; set; }
    }

    [DataContract]
    public class FeatureTrackingRequest : ECFRequest
    {
        [DataMember] public List<Feature> Features { get; set; }
        [DataMember] public string UserToken { get; set; }
    }

    [DataContract]
    public class GetPatientSpecificProviderDetailsRequest : ECFRequest
    {
        [DataMember] public string ProviderUserId { get; set; }
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string PatientDAT { get; set; }
    }

    [DataContract]
    public class GetMultiPatientPAFDataRequest : ECFRequest
    {
        [DataMember] public string[] PAFList { get; set; }
        [DataMember] public PAFPatientInfo[] Patients { get; set; }
        [DataMember] public bool LoadPatientListNotifications { get; set; }
        [DataMember] public object[] StartEvents { get; set; }
        [DataMember] public object[] EndEvents { get; set; }
    }
}
