using System;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels.Properties;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// ViewModel encapsulating the information and UI logic that the MedicationAdministration Widget consumes.
    /// </summary>
    public class MedicationAdministrationViewModel : ViewModelBase, IGraphableColumn
    {
        private AdminObject _admin;

        #region MedicationAdministrationWidget
        /// <summary>
        /// Initializes a new instance of the <see cref="MedicationAdministrationViewModel"/> class.
        /// </summary>
        /// <param name="admin">The admin.</param>
        public MedicationAdministrationViewModel(AdminObject admin)
        {
            _admin = admin;
        }
        /// <summary>
        /// Gets the raw medication administration-action instant.
        /// </summary>
        /// <value>
        /// Instant of the medication administration action.
        /// </value>
        public DateTime RawActionInstant
        {
            get
            {
                // A null admin gives MinValue, which GetFormattedInstantValue turns into an empty
                // string.
                if (_admin == null)
                {
                    return DateTime.MinValue;
                }
                return _admin.Instant;
            }
        }
        /// <summary>
        /// Gets the formatted medication administration-action instant.
        /// </summary>
        /// <value>
        /// Instant of the medication administration action.
        /// </value>
        public String ActionInstant
        {
            get
            {
                if (_admin == null)
                {
                    return String.Empty;
                }
                return MedicationFormatting.GetFormattedInstantValue(_admin.Instant);
            }
        }
        /// <summary>
        /// The formatted, comma-separated list of rates, i.e. "1mg-2mg, 3.5 mg"
        /// </summary>
        /// <value>
        /// Rate/s of the medication administration, concatenated using commas and hyphens.
        /// </value>
        public string RateWithUnit
        {
             get { return String.Format(Resources.MedicationValueWithUnit, Rate, RateUnit); }
        }
        /// <summary>
        /// Gets the single or range-delimited rate value.
        /// </summary>
        /// <value>
        /// Rate value (in Seal index format).
        /// </value>
        public String Rate
        {
            get
            {
                // A missing rate displays as "--", while a missing unit displays as empty, so the
                // formatted text reads "--" plus an empty unit.
                if (_admin == null || String.IsNullOrEmpty(_admin.Rate))
                {
                    return "--";
                }
                return MedicationFormatting.GetRangeDelimitedValue(_admin.Rate);
            }
        }
        /// <summary>
        /// Gets the single or range-delimited rate unit.
        /// </summary>
        /// <value>
        /// Rate unit (in Seal index format).
        /// </value>
        public String RateUnit
        {
            get
            {
                if (_admin == null || String.IsNullOrEmpty(_admin.RateUnit))
                {
                    return String.Empty;
                }
                return MedicationFormatting.GetRangeDelimitedValue(_admin.RateUnit);
            }
        }
        /// <summary>
        /// The formatted, comma-separated list of doses, i.e. "1mg-2mg, 3.5 mg"
        /// </summary>
        /// <value>
        /// Dose/s of the medication administration, concatenated using commas and hyphens.
        /// </value>
        public string DoseWithUnit
        {
            get { return String.Format(Resources.MedicationValueWithUnit, Dose, DoseUnit); }
        }
        
        /// <summary>
        /// Gets the single or range-delimited dose value.
        /// </summary>
        /// <value>
        /// Dose value (in Seal index format).
        /// </value>
        public String Dose
        {
            get
            {
                if (_admin == null || String.IsNullOrEmpty(_admin.Dose))
                {
                    return "--";
                }
                return MedicationFormatting.GetRangeDelimitedValue(_admin.Dose);
            }
        }
        /// <summary>
        /// Gets the single or range-delimited dose unit.
        /// </summary>
        /// <value>
        /// Dose unit (in Seal index format).
        /// </value>
        public String DoseUnit
        {
            get
            {
                if (_admin == null || String.IsNullOrEmpty(_admin.DoseUnit))
                {
                    return String.Empty;
                }
                // The dose unit keeps only the text after the first newline. The rate unit is
                // range-formatted instead.
                return MedicationFormatting.GetFormattedUnitValue(_admin.DoseUnit);
            }
        }

        /// <summary>
        /// Handles clean-up of event collections.
        /// </summary>
        public override void CleanUp()
        { }
        
        #endregion

        #region GraphingSupport
        public DateTime Instant
        {
            get
            {
                if (_admin == null)
                {
                    return System.DateTime.MinValue;
                }
                return _admin.Instant;
            }
        }

        public String RawValue
        {
            get
            {
                if (_admin == null)
                {
                    return String.Empty;
                }
                // The graph value is the raw, unformatted dose string.
                return _admin.Dose;
            }
        }

        public String Comment
        {
            get
            {
                if (_admin == null)
                {
                    return String.Empty;
                }
                return _admin.AdminComment;
            }
        }

        public String DisplayValue
        {
            get
            {
                return this.RawValue;
            }
        }

        public Boolean IgnorePoint
        {
            get
            {
                // Don't skip any admin events
                return false;
            }
        }

        public Boolean isUnvalidated
        {
            get
            {
                return false;
            }
        }

        public Boolean IsAbnormal
        {
            get
            {
                return false;
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds helpers for formatting medication administration and rate.
    /// </summary>
    public static class MedicationFormatting
    {
        /// <summary>
        /// Gets the range delimiter.
        /// </summary>
        /// <value>
        /// The range delimiter, i.e. "-" unless a culture code is given.
        /// </value>
        private static string _rangeDelimiter;

        private const string DEFAULT_RANGE_DELIMITER = "-";

        /// <summary>
        /// Initializes static members of the <see cref="MedicationFormatting"/> class.
        /// </summary>
        static MedicationFormatting()
        {
            // The localized delimiter is read once per process, so changing culture later has no
            // effect.
            _rangeDelimiter = Resources.RangeDelimiter;
        }

        /// <summary>
        /// Gets the range-delimited value, if one exists.
        /// </summary>
        /// <param name="rawValue">The raw value of the quantity.</param>
        /// <returns>String of the unit value.</returns>
        public static string GetRangeDelimitedValue(string rawValue)
        {
            // Both "-" and the localized delimiter are treated as separators, and the result is
            // rejoined with the localized one. For example, with "–" as the delimiter, "1-2"
            // becomes "1–2". Empty pieces are dropped, so "-2" becomes "2".
            string[] range = rawValue.Split(new[] { DEFAULT_RANGE_DELIMITER, _rangeDelimiter }, StringSplitOptions.RemoveEmptyEntries);
            return string.Join(_rangeDelimiter, range);
        }
        /// <summary>
        /// Gets a raw encoded unit of quantity, returns the unit alone.
        /// </summary>
        /// <param name="rawValue">The raw value of the unit.</param>
        /// <returns>String of the unit value.</returns>
        public static string GetFormattedUnitValue(string rawValue)
        {
            string[] rawParts = rawValue.Split('\n');
            if (rawParts.Length > 1)
            {
                return rawParts[1];
            }
            return rawValue;
        }
        /// <summary>
        /// Gets a DateTime, formatting it as a string.
        /// </summary>
        /// <param name="instant">The DateTime to format.</param>
        /// <returns>String of the formatted instant value.</returns>
        public static string GetFormattedInstantValue(DateTime instant)
        {
            if (instant == DateTime.MinValue)
            {
                return string.Empty;
            }
            return TimeUtilities.GetMonitorDate(instant, false, false);
        }
        /// <summary>
        /// Gets a date.
        /// </summary>
        /// <param name="value">A day.</param>
        /// <returns>String of formatted inline date.</returns>
        public static string GetFormattedDateValue(DateTime value)
        {
            if (value == DateTime.MinValue)
            {
                return String.Empty;
            }
            return TimeUtilities.GetDayMonthYearDateString(value, false);
        }
        /// <summary>
        /// Gets a decoded text.
        /// </summary>
        /// <param name="rawText">A generic text.</param>
        /// <returns>String of decoded text.</returns>
        public static string GetDecodedHTMLText(string rawText)
        {
            return MonitorUtilities.DecodeHTML(rawText);
        }

        /// <summary>
        /// True only for a whole number greater than zero; text that does not parse counts as not
        /// linked.
        /// </summary>
        public static bool IsMedicationLinked(string linkType)
        {
            int linkTypeInt;
            if (!Int32.TryParse(linkType, out linkTypeInt))
            {
                return false;
            }
               
            return linkTypeInt > 0;            
        }
    }

    /// <summary>
    /// Compare class used to sort the widgets rows alphabetically by group name
    /// </summary>
    public class MedicationRowSorter : System.Collections.IComparer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MedicationRowSorter"/> class.
        /// </summary>
        public MedicationRowSorter()
        {
            // no-op.
        }

        /// <summary>
        /// Compares two MedicationRowViewModels based on alphabetically order depending on RowName
        /// </summary>
        /// <param name="a">first object to compare</param>
        /// <param name="b">second object to compare</param>
        /// <returns>-1 if a is less, 0 if a equals b, 1 if a greater</returns>
        public int Compare(object a, object b)
        {
            MedicationRowViewModel s1 = a as MedicationRowViewModel;
            MedicationRowViewModel s2 = b as MedicationRowViewModel;
            if (s1 == null || s2 == null)
            {
                return 0;
            }

            // Rows with equal IDs are treated as equal whatever their names; otherwise rows
            // compare by name using the current culture.
            if (s1.RowID.Equals(s2.RowID))
            {
                return 0;
            }
            return String.Compare(s1.RowName, s2.RowName);
        }
    }
}
