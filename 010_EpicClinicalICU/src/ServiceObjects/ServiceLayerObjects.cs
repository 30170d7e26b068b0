namespace Epic.Clinical.ICU
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The key of one stored user preference: up to three parameters, filled left to right.
    /// Two keys are equal when their parameters are equal.
    /// </summary>
    [DataContract]
    public class PreferenceKey : ECFObject
    {
        [DataMember] public string Param1 { get; set; }
        [DataMember] public string Param2 { get; set; }
        [DataMember] public string Param3 { get; set; }

        public override bool Equals(object obj)
        {
            PreferenceKey other = obj as PreferenceKey;
            return other != null && other.Param1 == Param1 && other.Param2 == Param2 && other.Param3 == Param3;
        }

        public override int GetHashCode()
        {
            return (Param1 + "\u0001" + Param2 + "\u0001" + Param3).GetHashCode();
        }
    }

    [DataContract]
    public class LoadUserPreferencesRequest : ECFRequest
    {
        [DataMember] public string UserID { get; set; }
    }

    /// <summary>
    /// The user's stored preferences as three parallel lists: entry i of each is one preference.
    /// </summary>
    [DataContract]
    public class LoadUserPreferencesResponse : ECFResponse
    {
        [DataMember] public string UserID { get; set; }
        [DataMember] public List<string> PropertyNameList { get; set; }
        [DataMember] public List<PreferenceKey> PropertyParamsList { get; set; }
        [DataMember] public List<string> ValuesList { get; set; }
    }

    [DataContract]
    public class SaveUserPreferencesRequest : ECFRequest
    {
        [DataMember] public string SaveUserID { get; set; }
        [DataMember] public List<string> PropertyNameList { get; set; }
        [DataMember] public List<PreferenceKey> PropertyParamsList { get; set; }
        [DataMember] public List<string> ValuesList { get; set; }
    }

    [DataContract]
    public class SaveUserPreferencesResponse : ECFResponse
    {
    }

    [DataContract]
    public class ClearPatientListRequest : ECFRequest
    {
        [DataMember] public string SessionID { get; set; }
        [DataMember] public string InstanceID { get; set; }
    }

    [DataContract]
    public class ClearPatientListResponse : ECFResponse
    {
    }

    /// <summary>
    /// A patient as the audit trail records it.
    /// </summary>
    [DataContract]
    public class AuditedPatient : ECFObject
    {
        public AuditedPatient()
        {
        }

        public AuditedPatient(PatientIdentification patient)
        {
            if (patient != null)
            {
                PatientID = patient.PatientID;
                PatientCSN = patient.PatientCSN;
                EnvironmentID = patient.Environment;
            }
        }

        [DataMember] public string PatientID { get; set; }
        [DataMember] public string PatientCSN { get; set; }
        [DataMember] public string EnvironmentID { get; set; }

        public override bool Equals(object obj)
        {
            AuditedPatient other = obj as AuditedPatient;
            return other != null && other.PatientID == PatientID && other.PatientCSN == PatientCSN && other.EnvironmentID == EnvironmentID;
        }

        public override int GetHashCode()
        {
            return (PatientID + "|" + PatientCSN + "|" + EnvironmentID).GetHashCode();
        }
    }

    /// <summary>
    /// A named value recorded with an audit event.
    /// </summary>
    [DataContract]
    public class AuditEventMnemonic : ECFObject
    {
        public AuditEventMnemonic()
        {
        }

        public AuditEventMnemonic(string mnemonic, string value)
        {
            Mnemonic = mnemonic;
            Value = value;
        }

        [DataMember] public string Mnemonic { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [DataContract]
    public class AuditTrailRequest : ECFRequest
    {
        [DataMember] public string EventDescriptor { get; set; }
        [DataMember] public AuditedPatient[] PatientList { get; set; }
        [DataMember] public AuditEventMnemonic[] Mnemonics { get; set; }
    }

    [DataContract]
    public class AuditTrailResponse : ECFResponse
    {
    }

    [DataContract]
    public class EndAuditSessionRequest : ECFRequest
    {
    }

    [DataContract]
    public class EndAuditSessionResponse : ECFResponse
    {
    }

    /// <summary>
    /// The patients whose events the monitor wants: PatientIDs and Contexts are parallel comma lists.
    /// </summary>
    [DataContract]
    public class SubscribeEventsRequest : ECFRequest
    {
        [DataMember] public string PatientIDs { get; set; }
        [DataMember] public string Contexts { get; set; }
    }

    [DataContract]
    public class SubscribeEventsResponse : ECFResponse
    {
        [DataMember] public bool Resubscribe { get; set; }
    }

    [DataContract]
    public class EncryptMessageRequest : ECFRequest
    {
        [DataMember] public string ActualMessage { get; set; }
    }

    [DataContract]
    public class EncryptMessageResponse : ECFResponse
    {
        [DataMember] public string EncryptedMessage { get; set; }
    }

    [DataContract]
    public class DecryptMessageRequest : ECFRequest
    {
        [DataMember] public string EncryptedMessage { get; set; }
    }

    [DataContract]
    public class DecryptMessageResponse : ECFResponse
    {
        [DataMember] public string ActualMessage { get; set; }
    }

    /// <summary>
    /// A use count of one feature, sent with the usage report.
    /// </summary>
    [DataContract]
    public class Feature : ECFObject
    {
        public Feature()
        {
        }

        public Feature(string id, int count)
        {
            Id = id;
            Count = count;
        }

        [DataMember] public string Id { get; set; }
        [DataMember] public int Count { get; set; }
    }

    /// <summary>
    /// A value of a category list: either (value, title, abbreviation) or (master file, item, value).
    /// </summary>
    [DataContract]
    public class CategoryValue : ECFObject
    {
        public CategoryValue()
        {
        }

        public CategoryValue(string value, string title, string abbreviation)
        {
            Value = value;
            Title = title;
            Abbreviation = abbreviation;
        }

        public CategoryValue(string masterFile, int item, string value)
        {
            MasterFile = masterFile;
            Item = item;
            Value = value;
        }

        [DataMember] public string Value { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string Abbreviation { get; set; }
        [DataMember] public string MasterFile { get; set; }
        [DataMember] public int Item { get; set; }
    }

    [DataContract]
    public class Category : ECFObject
    {
        [DataMember] public string Title { get; set; }
    }

    /// <summary>
    /// How a scanned barcode is split into its data type key and value: at a fixed delimiter, or
    /// after a fixed key length when there is no delimiter.
    /// </summary>
    [DataContract]
    public class BarcodeProcessor : ECFObject
    {
        [DataMember] public string FixedDelimiter { get; set; } = string.Empty;
        [DataMember] public int? FixedKeyLength { get; set; }
        [DataMember] public Dictionary<string, CategoryValue> SupportedDataTypes { get; set; }
    }

    /// <summary>
    /// A department's barcode scanner settings.
    /// </summary>
    [DataContract]
    public class BarcodeSettings : ECFObject
    {
        [DataMember] public string Preamble { get; set; } = string.Empty;
        [DataMember] public string Terminator { get; set; } = string.Empty;
        [DataMember] public TimeSpan KeyPressTimeoutTimeSpan { get; set; }
        [DataMember] public BarcodeProcessor BarcodeProcessor { get; set; }
    }

    [DataContract]
    public class GetBarcodeSettingsRequest : ECFRequest
    {
        [DataMember] public string DepartmentId { get; set; }
    }

    [DataContract]
    public class GetBarcodeSettingsResponse : ECFResponse
    {
        [DataMember] public BarcodeSettings BarcodeSettings { get; set; }
    }

    [DataContract]
    public class GetPatientSpecificProviderDetailsResponse : ECFResponse
    {
        [DataMember] public string ProviderName { get; set; }
        [DataMember] public Category ProviderType { get; set; }
        [DataMember] public Category ProviderSpecialty { get; set; }
        [DataMember] public Category[] ProviderRoles { get; set; }
        [DataMember] public string ProviderPhotoURL { get; set; }
        [DataMember] public string ProviderPhotoUser { get; set; }
        [DataMember] public string ProviderPhotoPassword { get; set; }
    }

    [DataContract]
    public class PAFPatientInfo : ECFObject
    {
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string PatientDAT { get; set; }
    }

    [DataContract]
    public class PatientWithPAFData : ECFObject
    {
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string EnvironmentID { get; set; }
    }

    [DataContract]
    public class GetMultiPatientPAFDataResponse : ECFResponse
    {
        [DataMember] public PatientWithPAFData[] Patients { get; set; }
    }

    [DataContract]
    public class AvailableLayouts : ECFObject
    {
        [DataMember] public string LayoutID { get; set; }
        [DataMember] public string LayoutName { get; set; }
        [DataMember] public string OriginalLayoutID { get; set; }
    }

    [DataContract]
    public class GetWBSSaveInfoRequest : ECFRequest
    {
        [DataMember] public string BlobType { get; set; }
        [DataMember] public string FileExtension { get; set; }
        [DataMember] public string FileNamePrefix { get; set; }
    }

    [DataContract]
    public class GetWBSSaveInfoResponse : ECFResponse
    {
        [DataMember] public string WebBlobFileID { get; set; }
        [DataMember] public string FileName { get; set; }
        [DataMember] public string Token { get; set; }
    }
}
