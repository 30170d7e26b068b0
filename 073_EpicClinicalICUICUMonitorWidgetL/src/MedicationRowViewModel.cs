/*
 * Wraps one server medication record for the medications table and graph. The constructor builds
 * an administration view model for each entry in the record's admin list, then SetLastValue
 * derives three "last" administrations: one from the record's own last-action fields, the latest
 * entry with a dose or rate, and the latest with a rate. Most display properties read straight
 * from the record on every get, so NotifyAll re-raises all of them at once. Status is parsed on
 * first read and cached, and an unparseable value throws. CleanUp releases each administration and
 * empties the collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    public class MedicationRowViewModel : ViewModelBase, IGraphableRow
    {
        private MedicationObject _row;
        /// <summary>
        /// Null until Status is first read; after a successful parse it holds the value, and the
        /// record is only assigned in the constructor, so the cached value does not go stale.
        /// </summary>
        private MedicationStatus? _status = null;
        ///<summary>The status of the current medication determined by deserializing it from the string.</summary>
        public MedicationStatus Status
        {
            get
            {
                if (!_status.HasValue)
                {
                    MedicationStatus status;
                    // When parsing fails nothing is cached, so every later read of Status parses
                    // again and throws again; UpdateViewModel reads Status for each row, so one
                    // bad status there stops the whole update.
                    if (!MonitorUtilities.TryParseEnum(_row.MedicationStatus, out status))
                    {
                        throw new Exception("Server sent back bad medication status: " + _row.MedicationStatus);
                    }
                    _status = status;
                }
                return _status.Value;
            }
        }

        ///<summary>Returns order dosage and rate values combined with their corresponding units values.</summary>
        public string OrderDoseWithUnit
        {
            get
            {
                // OrderDose already stands in "--" when the dose is missing, so the resource
                // template still gets a value in the first slot, e.g. "--" followed by the
                // formatted unit.
                return String.Format(Properties.Resources.MedicationValueWithUnit, OrderDose, OrderDoseUnit);
            }
        }
        public string OrderDose
        {
            get
            {
                // A missing record or an empty dose string yields the "--" placeholder rather than
                // handing an empty value to the range formatter.
                if (_row == null || String.IsNullOrEmpty(_row.OrderDose))
                {
                    return "--";
                }

                return MedicationFormatting.GetRangeDelimitedValue(_row.OrderDose);
            }
        }
        public string OrderDoseUnit { get { return MedicationFormatting.GetFormattedUnitValue(_row.OrderDoseUnit); } }
        public string OrderRateWithUnit
        {
            get
            {
                return String.Format(Properties.Resources.MedicationValueWithUnit, OrderRate, OrderRateUnit);
            }
        }
        public string OrderRate
        {
            get
            {
                if (_row == null || String.IsNullOrEmpty(_row.OrderRate))
                {
                    return "--";
                }

                return MedicationFormatting.GetRangeDelimitedValue(_row.OrderRate);
            }
        }
        public string OrderRateUnit { get { return MedicationFormatting.GetFormattedUnitValue(_row.OrderRateUnit); } }
        /// <summary> Gets the order start time. </summary>
        public string OrderStart { get { return MedicationFormatting.GetFormattedDateValue(_row.OrderStart); } }

        /// <summary> Gets the order end time. </summary>
        public string OrderEnd { get { return MedicationFormatting.GetFormattedDateValue(_row.OrderEnd); } }
        /// <summary> Gets the condition sentence. </summary>
        public string ConditionSentence { get { return MedicationFormatting.GetDecodedHTMLText(_row.ConditionSentence); } }
        /// <summary>Returns the link icon visibility.</summary>
        public System.Windows.Visibility LinkedMedicationIconVisibility
        {
            get
            {
                // Collapsed rather than Hidden, so an unlinked row gives up the icon's layout
                // space instead of leaving a gap.
                if (MedicationFormatting.IsMedicationLinked(_row.LinkType))
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Collapsed;
            }
        }
        /// <summary> Gets the last order action. </summary>
        public string LastAction { get { return _row.LastAction; } }
        /// <summary> Gets the Medication ID. </summary>
        public string MedicationID { get { return _row.ERXID; } }
        /// <summary> Gets the medication route. </summary>
        public string Route { get { return _row.MedRoute; } }
        /// <summary> Gets the order frequency. </summary>
        public string OrderFrequency { get { return _row.OrderFrequency; } }
        /// <summary> Gets medication name. </summary>
        public string Name { get { return _row.Name; } }
        /// <summary> Gets the row name. </summary>
        public string RowName { get { return _row.ShortName; } }
        /// <summary> Gets ORDID. </summary>
        public string RowID { get { return _row.ORDID; } }
        /// <summary>Gets whether Medication is on MAR Hold or not.</summary>
        public bool IsOnMARHold { get { return _row.IsOnMARHold; } }
        /// <summary>Gets Current MAR Hold Indicator.</summary>
        public string CurrentMARHoldIndicator { get { return _row.CurrentMARHoldIndicator; } }

        ///<summary>Collection of medication administrations internal property and notify</summary>
        private ObservableCollection<MedicationAdministrationViewModel> _Administrations;
        ///<summary>Collection of medication administrations</summary>
        public ObservableCollection<MedicationAdministrationViewModel> Administrations
        {
            get { return _Administrations; }
            private set
            {
                _Administrations = value;
                // Raising the notification here lets bindings pick up a replaced collection; the
                // setter is private, so only the constructor swaps it.
                Notify(nameof(Administrations));
            }
        }

        ///<summary>The last medication action (may or may not be an administration, could be a modification or discontinued)</summary>
        private MedicationAdministrationViewModel _LastAdministration;
        public MedicationAdministrationViewModel LastAdministration
        {
            get { return _LastAdministration; }

            private set
            {
                _LastAdministration = value;
                Notify(nameof(LastAdministration));
            }
        }

        ///<summary>The last graphable medication admin (with a valid dose or a valid rate)</summary>
        private MedicationAdministrationViewModel _LastGraphableAdministration;
        public MedicationAdministrationViewModel LastGraphableAdministration
        {
            get { return _LastGraphableAdministration; }

            private set
            {
                _LastGraphableAdministration = value;
                Notify(nameof(LastGraphableAdministration));
                // DisplayedPoint simply returns this value, so it has to be notified together with
                // it or graph bindings would keep showing the old point.
                Notify(nameof(DisplayedPoint));
            }
        }

        ///<summary>The last medication admin with a valid rate</summary>
        private MedicationAdministrationViewModel _LastInfusionAdministration;
        public MedicationAdministrationViewModel LastInfusionAdministration
        {
            get { return _LastInfusionAdministration; }

            private set
            {
                _LastInfusionAdministration = value;
                Notify(nameof(LastInfusionAdministration));
            }
        }

        ///<summary>Is this row selected</summary>
        public bool IsSelected { get; set; }
        /// <summary>
        /// These fixed values satisfy IGraphableRow for medication rows: there is no color or icon,
        /// the graph mode is always a bar, and HasData is always true.
        /// </summary>
        public string RowColor { get { return ""; } }
        public string RowIcon { get { return ""; } }
        public string RowIconDia { get { return ""; } }
        public GraphVisualizationMode GraphMode { get { return GraphVisualizationMode.Bar; } }
        /// <summary>
        /// The getter always returns Int32.MaxValue and the setter discards its value, so assigning
        /// a sort order to a medication row has no effect.
        /// </summary>
        public int SortOrder { get { return Int32.MaxValue; } set { } }
        /// <summary>
        /// NaN for each warning bound means no warning limit is defined for this row.
        /// </summary>
        public double WarnMin { get { return Double.NaN; } }
        public double WarnMax { get { return Double.NaN; } }
        public double WarnMinDia { get { return Double.NaN; } }
        public double WarnMaxDia { get { return Double.NaN; } }
        public bool HasData { get { return true; } }

        /// <summary>
        /// This string must match the name of the Administrations property; it is a literal rather
        /// than nameof, so renaming that property needs a matching edit here.
        /// </summary>
        public string DataPointCollectionPropertyName { get { return "Administrations"; } }
        public IGraphableColumn DisplayedPoint { get { return LastGraphableAdministration; } }

        /// <summary>Initializes a new instance of the <see cref="MedicationRowViewModel" /> class.</summary>
        /// <param name="row">The row to display</param>
        public MedicationRowViewModel(MedicationObject row)
        {
            _row = row;

            Administrations = new ObservableCollection<MedicationAdministrationViewModel>();
            // The row and its admin list must be non-null at this point; a null list throws here,
            // before SetLastValue's own null check is reached.
            foreach (var admin in _row.Admins)
            {
                Administrations.Add(new MedicationAdministrationViewModel(admin));
            }

            // Must run after the record is assigned, because it reads the record's last-action
            // fields and its admin list.
            SetLastValue();
        }

        /// <summary>Notifys all of the other properties.</summary>
        public override void NotifyAll()
        {
            // Re-raises every record-backed property because their getters read the record
            // directly. Status is still served from its cache, so notifying it does not parse it
            // again.
            Notify(nameof(Status));
            Notify(nameof(OrderDoseWithUnit));
            Notify(nameof(OrderDose));
            Notify(nameof(OrderDoseUnit));
            Notify(nameof(OrderRateWithUnit));
            Notify(nameof(OrderRate));
            Notify(nameof(OrderRateUnit));
            Notify(nameof(OrderStart));
            Notify(nameof(OrderEnd));
            Notify(nameof(ConditionSentence));
            Notify(nameof(LinkedMedicationIconVisibility));
            Notify(nameof(LastAction));
            Notify(nameof(MedicationID));
            Notify(nameof(Route));
            Notify(nameof(OrderFrequency));
            Notify(nameof(Name));
            Notify(nameof(RowName));
            Notify(nameof(RowID));
            Notify(nameof(IsOnMARHold));
            Notify(nameof(CurrentMARHoldIndicator));
            Notify(nameof(Administrations));
            Notify(nameof(LastAdministration));
            Notify(nameof(LastGraphableAdministration));
            Notify(nameof(LastInfusionAdministration));
        }

        /// <summary>Cleans up the current object.</summary>
        public override void CleanUp()
        {
            // Each administration is cleaned before the collection is cleared. The collection
            // itself is kept rather than set to null, so Administrations stays usable after
            // CleanUp.
            foreach (var med in Administrations)
            {
                med.CleanUp();
            }
            Administrations.Clear();
        }

        /// <summary>
        /// Determine where the current row is one of a particular category
        /// </summary>
        /// <param name="allowedCategories">Allowed medication categories</param>
        /// <returns></returns>
        public bool MedicationMatchesCategories(List<MedicationCategories> allowedCategories)
        {
            // Returns true at the first category found in the allowed list, and categories after
            // that are never parsed. An unparseable category reached before a match throws. An
            // empty category list or an empty allowed list gives false. Example: categories
            // "A","B" with only B allowed: A parses but misses, then B matches and the method
            // returns true.
            foreach (var category in _row.MedicationCategories)
            {
                MedicationCategories medicationCategory;
                if (!MonitorUtilities.TryParseEnum(category, out medicationCategory))
                {
                    throw new Exception("Server sent back bad medication cateogry: " + category);
                }
                if (allowedCategories.Contains(medicationCategory))
                {
                    return true;
                }
            }
            return false;
        }

        private void SetLastValue()
        {
            // Builds a synthetic admin from the record's summary fields rather than from the admin
            // list, so LastAdministration can reflect a modification or discontinuation instead of
            // an actual administration.
            var inst = new AdminObject();
            inst.Instant = _row.LastActionInst;
            inst.Dose = _row.LastAdminDose;
            inst.DoseUnit = _row.LastAdminDoseUnit;
            inst.Rate = _row.LastAdminRate;
            inst.RateUnit = _row.LastAdminRateUnit;
            LastAdministration = new MedicationAdministrationViewModel(inst);

            AdminObject dosedAdmin = null;
            AdminObject infusion = null;
            // A null or empty admin list leaves both picks null.
            if (_row.Admins != null && _row.Admins.Count > 0)
            {
                var lastdoseDate = DateTime.MinValue;
                var lastRateDate = DateTime.MinValue;
                // The loop walks backwards and uses strict greater-than, so on equal instants the
                // entry with the higher index wins. Example: a at 10:00 with dose "5" and b at
                // 10:00 with rate "2". At i=1, b sets both picks and lastdoseDate becomes 10:00.
                // At i=0, a fails 10:00 > 10:00, so b stays as both picks.
                for (var i = _row.Admins.Count - 1; i >= 0; i--)
                {
                    // The time check comes before the value check, so an entry with neither dose
                    // nor rate never advances lastdoseDate. An entry stamped DateTime.MinValue can
                    // never be chosen.
                    if (_row.Admins[i].Instant > lastdoseDate)
                    {
                        if (!String.IsNullOrEmpty(_row.Admins[i].Dose) || !String.IsNullOrEmpty(_row.Admins[i].Rate))
                        {
                            lastdoseDate = _row.Admins[i].Instant;
                            dosedAdmin = _row.Admins[i];
                        }
                    }
                    if (_row.Admins[i].Instant > lastRateDate && !String.IsNullOrEmpty(_row.Admins[i].Rate))
                    {
                        lastRateDate = _row.Admins[i].Instant;
                        infusion = _row.Admins[i];
                    }
                }
            }

            // Both view models are created every time, even when no entry qualified and the
            // argument is null.
            LastGraphableAdministration = new MedicationAdministrationViewModel(dosedAdmin);
            LastInfusionAdministration = new MedicationAdministrationViewModel(infusion);
        }
    }
}
