namespace Epic.Clinical.ICU
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// One charted value of a flowsheet row. Value is the text shown, RawValue the number graphed.
    /// </summary>
    [DataContract]
    public class FlowsheetCol : ECFObject, IGraphableColumn
    {
        [DataMember] public DateTime Instant { get; set; }
        [DataMember] public string Value { get; set; }
        [DataMember] public string RawValue { get; set; }
        [DataMember] public string Comment { get; set; }
        [DataMember] public bool IsAbnormal { get; set; }
        [DataMember] public bool isSignificant { get; set; }
        [DataMember] public bool isUnvalidated { get; set; }
        [DataMember] public bool IgnorePoint { get; set; }

        public string DisplayValue { get { return Value; } }
    }

    [DataContract]
    public class AdminObject : ECFObject
    {
        [DataMember] public DateTime Instant { get; set; }
        [DataMember] public string Dose { get; set; }
        [DataMember] public string DoseUnit { get; set; }
        [DataMember] public string Rate { get; set; }
        [DataMember] public string RateUnit { get; set; }
        [DataMember] public string AdminComment { get; set; }
    }

    [DataContract]
    public class RadarComponentColumnConfigurationObject : ECFObject
    {
        [DataMember] public string DataSetItem { get; set; }
        [DataMember] public string DataSetLabel { get; set; }
        [DataMember] public string MeasureDisplayFormat { get; set; }
    }

    [DataContract]
    public class RadarComponentThresholdObject : ECFObject
    {
        [DataMember] public string DataSetItem { get; set; }
        [DataMember] public string Metric { get; set; }
        [DataMember] public string ThresholdLowerBound { get; set; }
        [DataMember] public string ThresholdUpperBound { get; set; }
        [DataMember] public string AlertType { get; set; }
    }

    [DataContract]
    public class ReminderObject : ECFObject
    {
        [DataMember] public string Key { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public int? Status { get; set; }
        [DataMember] public DateTime? NextDue { get; set; }
        [DataMember] public ObservableCollection<int?> ActionTypes { get; set; }
    }

    [DataContract]
    public class EventObject : ECFObject
    {
        [DataMember] public string LevID { get; set; }
    }

    [DataContract]
    public class LoadAvailableLayoutsResponse : ECFResponse
    {
        [DataMember] public AvailableLayouts[] AvailableLayouts { get; set; } = new AvailableLayouts[0];
        [DataMember] public Dictionary<string, string> CodeLayouts { get; set; }
    }

    [DataContract]
    public class GetOverrideLayoutsResponse : ECFResponse
    {
        [DataMember] public AvailableLayouts[] OverrideLayouts { get; set; }
    }

    [DataContract]
    public class GetPatientEventsResponse : ECFResponse
    {
        [DataMember] public List<EventObject> Events { get; set; }
    }

    /// <summary>
    /// The server's match of medication orders to the code's vital-sign/med groups: order ID to groups.
    /// </summary>
    [DataContract]
    public class MatchORDsToVCGsResponse : ECFResponse
    {
        [DataMember] public Dictionary<string, List<string>> Matches { get; set; }
    }

    /// <summary>
    /// Asks for the whiteboard file on record for a patient, encounter and annotation context.
    /// </summary>
    [DataContract]
    public class GetWBFileNameRequest : ECFRequest
    {
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string PatientDAT { get; set; }
        [DataMember] public string AnnotationContext { get; set; }
        [DataMember] public bool ForSaveOperation { get; set; }
    }

    [DataContract]
    public class GetWBFileNameResponse : ECFResponse
    {
        [DataMember] public BlobFile File { get; set; }
    }

    [DataContract]
    public class SaveWBFileNameRequest : ECFRequest
    {
        [DataMember] public string PatientID { get; set; }
        [DataMember] public string PatientDAT { get; set; }
        [DataMember] public string AnnotationContext { get; set; }
        [DataMember] public string FileName { get; set; }
        [DataMember] public string BlobToken { get; set; }
    }
}

namespace Epic.PatientAccess.Bedside.Data
{
    using System;

    /// <summary>
    /// A scheduled event of a patient's day, as the bedside schedule stores it.
    /// </summary>
    public abstract class AbstractScheduleEventDbModel
    {
        public string DisplayName { get; set; }
        public DateTime? StartInstant { get; set; }
        public StartPrecision StartPrecision { get; set; }
    }
}
