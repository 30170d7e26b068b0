namespace Epic.Clinical.ICU
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;

    /// <summary>
    /// Base of the rows that incremental feeds merge with ECFObject.MergeCollection: a row is the
    /// same row when its ID matches; rows sort by Instant, newest last; merging takes the newer
    /// row's values.
    /// </summary>
    [DataContract]
    public abstract class MergeableRow : ECFObject, IMerge
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public DateTime Instant { get; set; }

        public virtual void Sort()
        {
        }

        public virtual bool Merge(object o)
        {
            MergeableRow other = o as MergeableRow;
            if (other == null || other.GetType() != GetType() || other.Instant < Instant)
                return false;
            bool reorder = other.Instant != Instant;
            foreach (var property in GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                property.SetValue(this, property.GetValue(other, null), null);
            NotifyPropertyChanged(string.Empty);
            return reorder;
        }

        public int CompareTo(object obj)
        {
            MergeableRow other = obj as MergeableRow;
            return other == null ? 1 : Instant.CompareTo(other.Instant);
        }

        public override bool Equals(object obj)
        {
            MergeableRow other = obj as MergeableRow;
            return other != null && other.GetType() == GetType() && string.Equals(other.ID, ID);
        }

        public override int GetHashCode()
        {
            return (ID ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>
    /// One result of a lab component.
    /// </summary>
    [DataContract]
    public class ResultObject : ECFObject, IGraphableColumn
    {
        [DataMember] public string Key { get; set; }
        [DataMember] public string DisplayName { get; set; }
        [DataMember] public string ResultValue { get; set; }
        [DataMember] public string ResultUnit { get; set; }
        [DataMember] public string ResultComment { get; set; }
        [DataMember] public string ResultFlag { get; set; }
        [DataMember] public string ResultStatus { get; set; }
        [DataMember] public int ResultAbnormal { get; set; }
        [DataMember] public bool IsAbnormal { get; set; }
        [DataMember] public bool IsCritical { get; set; }
        [DataMember] public DateTime Instant { get; set; }
        [DataMember] public DateTime PrioritizedInstant { get; set; }
        [DataMember] public DateTime LastUpdatedInstant { get; set; }
        [DataMember] public bool isUnvalidated { get; set; }
        [DataMember] public bool IgnorePoint { get; set; }

        string IGraphableColumn.Comment { get { return ResultComment; } }
        string IGraphableColumn.RawValue { get { return ResultValue; } }
        string IGraphableColumn.DisplayValue { get { return ResultValue; } }
    }

    /// <summary>
    /// A lab component (by base or common name) and its results, newest first. A component that
    /// arrives with ResultAppend merges its results into the ones held (a result with the same Key
    /// is replaced); otherwise it replaces them.
    /// </summary>
    [DataContract]
    public class ComponentObject : ECFObject, IMerge
    {
        private ObservableCollection<ResultObject> _Result;

        [DataMember] public string BaseName { get; set; }
        [DataMember] public string CommonName { get; set; }
        [DataMember] public string DisplayName { get; set; }
        [DataMember] public bool ResultAppend { get; set; }

        [DataMember]
        public ObservableCollection<ResultObject> Result
        {
            get { return _Result; }
            set { _Result = value; NotifyPropertyChanged("Result"); }
        }

        public void Sort()
        {
            if (Result == null)
                return;
            List<ResultObject> sorted = Result.OrderByDescending(r => r.PrioritizedInstant).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                int current = Result.IndexOf(sorted[i]);
                if (current != i)
                    Result.Move(current, i);
            }
        }

        public bool Merge(object o)
        {
            ComponentObject other = o as ComponentObject;
            if (other == null)
                return false;
            if (!other.ResultAppend || Result == null)
            {
                Result = other.Result;
                return false;
            }
            if (other.Result != null)
            {
                foreach (ResultObject result in other.Result)
                {
                    ResultObject held = Result.FirstOrDefault(r => r.Key == result.Key);
                    if (held != null)
                        Result[Result.IndexOf(held)] = result;
                    else
                        Result.Add(result);
                }
            }
            Sort();
            return false;
        }

        /// <summary>
        /// Drops the results of the given orders (a result's Key starts with its order ID).
        /// </summary>
        public void RemoveORDs(List<string> ords)
        {
            if (ords == null || Result == null)
                return;
            foreach (ResultObject result in Result.Where(r => r.Key != null && ords.Any(ord => r.Key.StartsWith(ord))).ToList())
                Result.Remove(result);
        }

        public int CompareTo(object obj)
        {
            ComponentObject other = obj as ComponentObject;
            return other == null ? 1 : string.Compare(DisplayName ?? BaseName ?? CommonName, other.DisplayName ?? other.BaseName ?? other.CommonName, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            ComponentObject other = obj as ComponentObject;
            return other != null && string.Equals(other.BaseName, BaseName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(other.CommonName, CommonName, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return ((BaseName ?? string.Empty) + "|" + (CommonName ?? string.Empty)).ToUpperInvariant().GetHashCode();
        }
    }

    [DataContract]
    public class FlowsheetRow : MergeableRow
    {
        [DataMember] public string Key { get; set; }
        [DataMember] public string RowID { get; set; }
        [DataMember] public string RowName { get; set; }
        [DataMember] public string RecordName { get; set; }
        [DataMember] public string RowType { get; set; }
        [DataMember] public string RowStatus { get; set; }
        [DataMember] public DateTime RowStatusUpdateInstant { get; set; }
        [DataMember] public string Units { get; set; }
        [DataMember] public bool ShowUnits { get; set; }
        [DataMember] public string RowColor { get; set; }
        [DataMember] public string RowIcon { get; set; }
        [DataMember] public string RowIconDia { get; set; }
        [DataMember] public string WarnMin { get; set; }
        [DataMember] public string WarnMax { get; set; }
        [DataMember] public string WarnMinDia { get; set; }
        [DataMember] public string WarnMaxDia { get; set; }
        [DataMember] public int LookbackHours { get; set; }
        [DataMember] public DateTime SyncUpdatedInstant { get; set; }
        [DataMember] public ObservableCollection<FlowsheetCol> FlowsheetCols { get; set; }
    }

    [DataContract]
    public class MedicationObject : MergeableRow
    {
        [DataMember] public string ORDID { get; set; }
        [DataMember] public string ERXID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string ShortName { get; set; }
        [DataMember] public string MedicationStatus { get; set; }
        [DataMember] public string MedRoute { get; set; }
        [DataMember] public string ConditionSentence { get; set; }
        [DataMember] public string LinkType { get; set; }
        [DataMember] public string OrderDose { get; set; }
        [DataMember] public string OrderDoseUnit { get; set; }
        [DataMember] public string OrderRate { get; set; }
        [DataMember] public string OrderRateUnit { get; set; }
        [DataMember] public string OrderFrequency { get; set; }
        [DataMember] public DateTime OrderStart { get; set; }
        [DataMember] public DateTime OrderEnd { get; set; }
        [DataMember] public string LastAction { get; set; }
        [DataMember] public DateTime LastActionInst { get; set; }
        [DataMember] public string LastAdminDose { get; set; }
        [DataMember] public string LastAdminDoseUnit { get; set; }
        [DataMember] public string LastAdminRate { get; set; }
        [DataMember] public string LastAdminRateUnit { get; set; }
        [DataMember] public string CurrentMARHoldIndicator { get; set; }
        [DataMember] public List<AdminObject> Admins { get; set; }
        [DataMember] public List<string> MedicationCategories { get; set; }

        public bool IsOnMARHold { get; private set; }

        /// <summary>
        /// Reads the hold flag from the server's current MAR hold indicator.
        /// </summary>
        public void UpdateIsOnMARHold()
        {
            IsOnMARHold = BooleanUtilities.ServerStringToBoolean(CurrentMARHoldIndicator);
            NotifyPropertyChanged("IsOnMARHold");
        }
    }

    [DataContract]
    public class BloodObject : MergeableRow
    {
    }

    [DataContract]
    public class BloodGroupObject : MergeableRow
    {
    }

    [DataContract]
    public class IOShiftTotalsObject : MergeableRow
    {
    }

    [DataContract]
    public class IOTotals : ECFObject
    {
    }

    /// <summary>
    /// The intake/output rows of one category; merging takes the incoming totals.
    /// </summary>
    [DataContract]
    public class IOCategories : ECFObject
    {
        [DataMember] public Dictionary<string, string> Totals { get; set; }

        public void Merge(IOCategories other)
        {
            if (other == null || other.Totals == null)
                return;
            if (Totals == null)
                Totals = new Dictionary<string, string>();
            foreach (var total in other.Totals)
                Totals[total.Key] = total.Value;
            NotifyPropertyChanged("Totals");
        }
    }

    [DataContract]
    public class LDAObject : MergeableRow
    {
        [DataMember] public string LDATypes { get; set; }
    }

    [DataContract]
    public class LabOrder : MergeableRow
    {
        [DataMember] public string ProcedureID { get; set; }
        [DataMember] public bool IsAbnormal { get; set; }
    }

    [DataContract]
    public class TickerObject : ECFObject
    {
        [DataMember] public string OrderType { get; set; }
    }

    [DataContract]
    public class ResultDetailObject : ECFObject
    {
    }

    [DataContract]
    public class AccordionSpecRowObject : ECFObject
    {
    }

    [DataContract]
    public class RadarComponentObject : ECFObject
    {
        [DataMember] public string IDBID { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string Header { get; set; }
        [DataMember] public string Footer { get; set; }
        [DataMember] public string Color { get; set; }
        [DataMember] public string DataSource { get; set; }
        [DataMember] public int MetricSource { get; set; }
        [DataMember] public string MetricType { get; set; }
        [DataMember] public int RefreshRate { get; set; }
        [DataMember] public bool ShowColumnHeaders { get; set; }
        [DataMember] public bool ShowRowHeaders { get; set; }
        [DataMember] public bool ShowLastMeasureBold { get; set; }
        [DataMember] public bool ShowStatusIndicator { get; set; }
        [DataMember] public bool TransposeDisplay { get; set; }
        [DataMember] public RadarComponentColumnConfigurationObject[] ColumnConfiguration { get; set; }
        [DataMember] public RadarComponentThresholdObject[] Thresholds { get; set; }
    }

    /// <summary>
    /// A camera in a patient's room or at a workstation.
    /// </summary>
    [DataContract]
    public class Camera : ECFObject
    {
        [DataMember] public string DeviceID { get; set; }
        [DataMember] public string DeviceType { get; set; }
        [DataMember] public string IpAddress { get; set; }
        [DataMember] public int CameraNumber { get; set; }
        [DataMember] public string Extension { get; set; }
        [DataMember] public string NetCred { get; set; }
        [DataMember] public string Encryption { get; set; }
        [DataMember] public string MediaURL { get; set; }
        [DataMember] public string FdiLink { get; set; }
        [DataMember] public string HiRes { get; set; }
        [DataMember] public string LowRes { get; set; }
        [DataMember] public string HighBandwidthProfile { get; set; }
        [DataMember] public string LowBandwidthProfile { get; set; }
        [DataMember] public int PingTimeout { get; set; }
        [DataMember] public bool UseExternalVideo { get; set; }
    }
}
