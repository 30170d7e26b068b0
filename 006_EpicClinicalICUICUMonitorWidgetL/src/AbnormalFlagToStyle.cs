/*
 * WPF binding converters that turn bound data into display values: a style picked from an abnormal
 * flag, formatted dates and timer text, the last or largest qualifying row of a collection read by
 * reflection, lookups in lists and dictionaries, and brushes. The collection converters share a
 * parameter string of caret-separated Key=Value entries naming the collection and row properties
 * to read. CollectionToLastValue and CollectionToValueAtInstant parse that string for their own
 * keys. They then hand the same string to CollectionToLastObservableObject, which scans rows from
 * the highest index down and returns the first one that passes the value, pending, time and match
 * checks. Style, string and color lookups go through Application.Current or Properties.Resources,
 * so they need a running application that defines the expected keys.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media;
    using Epic.Clinical.ICU.ICUMonitor.Services;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;

    /// <summary>
    /// Chooses between two styles from application resources, based on whether the bound value, or
    /// the result found in a bound result collection, carries the abnormal flag "1".
    /// </summary>
    public class AbnormalFlagToStyle : IValueConverter
    {
        /// <summary>
        /// Leaves LookbackHours at 0, which is passed unchanged to NextValidResult.
        /// </summary>
        public AbnormalFlagToStyle()
        {
        }

        /// <summary>
        /// Lets code that creates the converter directly set the lookback window in one step.
        /// </summary>
        public AbnormalFlagToStyle(int lookback)
        {
            LookbackHours = lookback;
        }

        /// <summary>
        /// Hours of lookback forwarded to ComponentsToLastValue.NextValidResult; this class does
        /// not interpret the number itself.
        /// </summary>
        public int LookbackHours { get; set; }

        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            if (value == null)
                return null;

            // The bound value is either a collection of results or any other object whose text
            // holds the flag.
            ObservableCollection<ResultObject> resultCollection = value as ObservableCollection<ResultObject>;
            string compareVal = string.Empty;
            if (resultCollection == null)
            {
                // Only the text before the first newline is compared; for example "1\nHigh" gives
                // "1" and selects the abnormal style, and a string with no newline is compared
                // whole.
                compareVal = value.ToString().Split('\n')[0];
            }
            else if (resultCollection.Count > 0) //Not Null and we have some results in there
            {
                // The starting value is overwritten by the out argument, which the call signature
                // requires.
                var foundIndex = resultCollection.Count;

                // The search starts at the last index of the collection; LookbackHours limits
                // which results it accepts.
                ResultObject result = ComponentsToLastValue.NextValidResult(resultCollection, resultCollection.Count - 1, LookbackHours, out foundIndex);
                // When no valid result is found, compareVal stays empty and the normal style is
                // chosen.
                if (result != null)
                    compareVal = result.ResultAbnormal.ToString();
            }

            // The converter parameter is the prefix of the style key, so "Small" would select
            // "SmallValue" or "SmallValueAbnormal".
            var propertyValue = param as string;

            if (string.IsNullOrEmpty(propertyValue))
                propertyValue = "Large";

            // Only the exact text "1" counts as abnormal, so "01" or "True" pick the normal style;
            // a resource that is not a Style makes the cast throw.
            if (compareVal == "1")
                return (Style)Application.Current.Resources[string.Format("{0}ValueAbnormal", propertyValue)];
            else
                return (Style)Application.Current.Resources[string.Format("{0}Value", propertyValue)];

        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }


    /// <summary>
    /// Turns a bound value into display text; the converter parameter selects date formatting for
    /// "Start" and "End".
    /// </summary>
    [ValueConversion(typeof(object), typeof(object))]
    public class BloodToValue : IValueConverter
    {
        public readonly DateTime maxChronDate = new DateTime(2038, 1, 19, 3, 14, 8);

        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            // A null value becomes an empty string rather than null, so a bound text target shows
            // blank.
            if (value == null)
                return string.Empty;

            string returnVal = value.ToString();
            // Any parameter other than the three cases, including a non-string one, falls through
            // and returns value.ToString().
            switch (param as string)
            {
                case "Start":
                case "End":
                    // The exact type check means a date sent as a string yields an empty string
                    // rather than being parsed.
                    if (value.GetType() != typeof(DateTime))
                        returnVal = string.Empty;
                    else
                        returnVal = Utilities.TimeUtilities.GetMonitorDate((DateTime)value);
                    break;
                // "Status" produces the same text as the default path.
                case "Status":
                    returnVal = value.ToString();
                    break;
            }

            return returnVal;
        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }


    /// <summary>
    /// Builds timer text from a TimeSpan in values[0] and a bool in values[1]; true selects the
    /// EndedCodeTimer formats and false the InProgressCodeTimer formats.
    /// </summary>
    [ValueConversion(typeof(object[]), typeof(string))]
    public class TimeSpanToMinuteSecond : IMultiValueConverter
    {
           public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Both values must be present with exactly these types, so a value that is unset
            // during binding setup yields an empty string instead of a cast exception.
            if (values == null || values.Length < 2 || values[0] == null || (values[0].GetType() != typeof(TimeSpan)) || values[1] == null || (values[1].GetType() != typeof(bool)))
            {
                return "";
            }
            TimeSpan time = (TimeSpan)values[0];
            // In the ended branch, detail shrinks as the span grows: days and hours, then hours
            // and minutes, then minutes alone.
            if ((bool)values[1])
            {
                // The branch tests the total length but passes the component fields; for example
                // 26 hours gives TotalDays 1.08, Days 1 and Hours 2, and the minutes are dropped.
                if (time.TotalDays >= 1)
                {
                    return string.Format(Properties.Resources.EndedCodeTimerDHM, time.Days, time.Hours);
                }
                else if (time.TotalHours >= 1)
                {
                    return string.Format(Properties.Resources.EndedCodeTimerHM, time.Hours, time.Minutes);
                }
                else
                {
                    // Seconds are dropped here, so an ended span of 45 seconds formats with 0
                    // minutes.
                    return string.Format(Properties.Resources.EndedCodeTimerM, time.Minutes);
                }
            }
            else
            {
                if (time.TotalDays >= 1)
                {
                    // While in progress, the day form also carries minutes, unlike the ended day
                    // form.
                    return string.Format(Properties.Resources.InProgressCodeTimerDHM, time.Days, time.Hours, time.Minutes);
                }
                else if (time.TotalHours >= 1)
                {
                    return string.Format(Properties.Resources.InProgressCodeTimerHM, time.Hours, time.Minutes);
                }
                else
                {
                    // The custom format writes minutes without padding and seconds as two digits,
                    // with the backslash escaping the colon; 7 minutes 5 seconds gives "7:05".
                    return time.ToString("m\\:ss");
                }
            }         
        }

        /// <summary>
        /// One-way converter; converting back is rejected.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Returns the row with the highest index from a named collection property of the bound object
    /// that has a value and passes the optional pending, time-cutoff and property-match checks set
    /// in the parameter string.
    /// </summary>
    [ValueConversion(typeof(IList), typeof(object))]
    public class CollectionToLastObservableObject : IValueConverter
    {
        /// <summary>
        /// When PropertyMatchName is given, a row must hold a value equal to this one under that
        /// name; CollectionToValueAtInstant sets it for each call.
        /// </summary>
        public object PropertyMatchValue { get; set; }

        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            // A null source returns null before the parameter string is parsed.
            if (value == null) return null;

            // Collection to iterate over
            IList collection = null;

            // Parse through params to get out of formated string
            string paramString = param as string;

            // Parameters
            bool hasPending = false;
            // hasValue records that CollectionName was given and hasStates that ValueName was
            // given; the check after parsing requires both.
            bool hasStates = false;
            bool hasValue = false;
            bool hasStatus = false;
            bool hasStatusUpdate = false;
            bool hasTime = false;
            bool hasPropertyMatch = false;
            bool allowEmpty = false;

            string valueName = "";
            string pendingName = "";
            string collectionName = "";
            string statusName = "";
            string statusUpdateName = "";
            string timeName = "";
            string propertyMatchName = "";

            // MaxValue means no row is rejected for its time unless the parent status sets a
            // cutoff below.
            DateTime valueInstant = DateTime.MaxValue;


            // If paramter string is empty return null
            if (string.IsNullOrEmpty(paramString)) return null;

            // This shorthand expands to a fixed parameter string for the FlowsheetCols collection.
            if (paramString == "DefaultFlowsheet")
                paramString = @"CollectionName=FlowsheetCols^ValueName=Value,Comment^PendingName=isPending^StatusName=RowStatus^StatusUpdateName=RowStatusUpdateInstant^TimeName=Instant";

            // The entries are separated by '^', for example
            // "CollectionName=Rows^ValueName=Value,Comment".
            foreach (string curPram in paramString.Split('^'))
            {
                string[] keyPair = curPram.Split('=');

                // An entry with no '=', more than one '=', or an empty value is skipped, so values
                // cannot contain '='; unknown keys fall through the switch.
                if (keyPair.Length != 2 || string.IsNullOrEmpty(keyPair[1]))
                    continue;

                switch (keyPair[0])
                {
                    case @"CollectionName":
                        collectionName = keyPair[1];
                        hasValue = true;
                        break;
                    case @"ValueName":
                        valueName = keyPair[1];
                        hasStates = true;
                        break;
                    case @"PendingName":
                        pendingName = keyPair[1];
                        hasPending = true;
                        break;
                    case @"StatusName":
                        statusName = keyPair[1];
                        hasStatus = true;
                        break;
                    case @"StatusUpdateName":
                        statusUpdateName = keyPair[1];
                        hasStatusUpdate = true;
                        break;
                    case @"TimeName":
                        timeName = keyPair[1];
                        hasTime = true;
                        break;
                    case @"PropertyMatchName":
                        propertyMatchName = keyPair[1];
                        hasPropertyMatch = true;
                        break;
                    // Only a value that reads "true" in any letter case turns AllowEmpty on; any
                    // other value leaves it off.
                    case @"AllowEmpty":
                        if (!string.IsNullOrEmpty(keyPair[1]))
                            if (keyPair[1].ToLower().Equals("true"))
                                allowEmpty = true;
                        break;
                }
            }
            if (!hasStates || !hasValue)
                return null;
            // Get Collection
            PropertyInfo collectionProp = value.GetType().GetProperty(collectionName);
            if (collectionProp != null)
                collection = collectionProp.GetValue(value, null) as IList;
            if (collectionProp == null || collection == null)
                return null;



            // If instant exists then find the instant of the point we care about
            if (hasStatus && hasStatusUpdate && hasTime)
            {
                // Status and update instant are read from the bound object itself, not from its
                // rows; a missing status property ends the whole conversion with null.
                PropertyInfo statusProp = value.GetType().GetProperty(statusName);
                if (statusProp == null)
                    return null;

                bool checkCurrent = false;
                // The status must be a string property that parses to 1; for example, status "1"
                // with an update instant of 10:00 rejects rows whose time is later than 10:00,
                // while any other status keeps the MaxValue cutoff.
                string flowsheetStatus = statusProp.GetValue(value, null) as string;
                int flowsheetStatusInt = 0;
                if (!string.IsNullOrEmpty(flowsheetStatus))
                    if (Int32.TryParse(flowsheetStatus, out flowsheetStatusInt))
                        if (flowsheetStatusInt == 1)
                            checkCurrent = true;

                if (checkCurrent)
                {
                    PropertyInfo valueInstantProp = value.GetType().GetProperty(statusUpdateName);
                    if (valueInstantProp == null)
                        return null;
                    object valueInstantPropObj = valueInstantProp.GetValue(value, null);
                    // A missing or non-DateTime update instant leaves the cutoff at MaxValue.
                    if (valueInstantPropObj != null && valueInstantPropObj is DateTime)
                        valueInstant = (DateTime)valueInstantPropObj;
                }
            }

            // Get the Value
            int i = collection.Count;
            while (i > 0)
            {
                i--;
                bool passedValidation = true;
                object curObj = collection[i];

                // Check if object has values
                bool hasObjValue = false;
                // ValueName may list several properties separated by commas, and a row has a value
                // if any listed string property is non-empty; with "Value,Comment", a row with an
                // empty Value and a filled Comment still qualifies.
                foreach (string curValueName in valueName.Split(','))
                {
                    PropertyInfo hasValueProp = curObj.GetType().GetProperty(curValueName);
                    if (hasValueProp == null)
                        continue;
                    // A property that is not a string reads as null here, so it counts as empty
                    // unless AllowEmpty is set; listed names the row type lacks are skipped.
                    string propValue = hasValueProp.GetValue(curObj, null) as string;
                    if (!string.IsNullOrEmpty(propValue) || allowEmpty)
                    {
                        if (hasPropertyMatch)
                        {
                            object matchObject = ReflectionsHelpers.GetReflectionsObject(curObj, propertyMatchName);

                            // The comparison uses PropertyMatchValue's own Equals; when both sides
                            // are null, the row also matches.
                            if (PropertyMatchValue != null && PropertyMatchValue.Equals(matchObject))
                                hasObjValue = true;
                            else if (matchObject == null && PropertyMatchValue == null) // If there is trouble with the above then just test nulls
                                hasObjValue = true;
                        }
                        else
                        {
                            hasObjValue = true;
                        }
                    }
                }
                // Rows without a value are skipped before the pending and time checks run.
                if (!hasObjValue)
                    continue;

                if (passedValidation)
                {
                    if (hasPending)
                    {
                        // Determine if pending
                        PropertyInfo isPendingProp = curObj.GetType().GetProperty(pendingName);
                        // A row type lacking the pending property ends the whole conversion with
                        // null rather than skipping that row.
                        if (isPendingProp == null)
                            return null;
                        object isPendingPropObj = isPendingProp.GetValue(curObj, null);
                        // Only a boxed false passes, so a null or non-bool pending value counts as
                        // pending and the row is skipped.
                        if (isPendingPropObj == null || !(isPendingPropObj is bool) || (bool)isPendingPropObj)
                        {
                            passedValidation = false;
                        }
                    }

                    if (hasStatus && hasStatusUpdate && hasTime)
                    {
                        PropertyInfo instantProp = curObj.GetType().GetProperty(timeName);
                        if (instantProp == null)
                            return null;
                        object instantPropObj = instantProp.GetValue(curObj, null);
                        // A row whose time is after the cutoff is rejected; a null or non-DateTime
                        // row time passes, but a missing time property returns null for the whole
                        // call.
                        if (instantPropObj != null && instantPropObj is DateTime && (DateTime)instantPropObj > valueInstant)
                            passedValidation = false;
                    }
                    if (passedValidation)
                        return curObj;
                }
            }

            // The result is also null when the collection is empty or no row qualifies.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }



    /// <summary>
    /// Returns the text of the first ValueName property on the row that Converter selects, or the
    /// NullValueReturn text when no row or value is found.
    /// </summary>
    [ValueConversion(typeof(object), typeof(string))]
    public class CollectionToLastValue : IValueConverter
    {
        public const string DefaultFlowsheet = @"DefaultFlowsheet";
        /// <summary>
        /// This matches the expansion done inside CollectionToLastObservableObject and
        /// CollectionToMaxValue.
        /// </summary>
        public const string DefaultParamsForLastFlowsheetValue = @"CollectionName=FlowsheetCols^ValueName=Value,Comment^PendingName=isPending^StatusName=RowStatus^StatusUpdateName=RowStatusUpdateInstant^TimeName=Instant";

        /// <summary>
        /// Selects the row; when unset, a CollectionToLastObservableObject is created on first use
        /// and kept on this instance for later calls.
        /// </summary>
        public IValueConverter Converter { get; set; }
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            // Collection to iterate over
            IList collection = null;

            // Parse through params to get out of formated string
            string paramString = param as string;
            string valueName = "";
            string collectionName = "";
            // Filled from the NullValueReturn key; when that key is absent, the failure paths
            // return null.
            string nullValueReturn = "";

            // Parameters
            bool hasValue = false;
            bool hasCollection = false;

            // If paramter string is empty return null
            if (string.IsNullOrEmpty(paramString)) return null;

            if (paramString == DefaultFlowsheet)
                paramString = DefaultParamsForLastFlowsheetValue;

            // Only ValueName, CollectionName and NullValueReturn are read here; the other keys
            // stay in the string for the inner converter.
            foreach (string curPram in paramString.Split('^'))
            {
                string[] keyPair = curPram.Split('=');

                if (keyPair.Length != 2 || string.IsNullOrEmpty(keyPair[1]))
                    continue;

                switch (keyPair[0])
                {
                    case @"ValueName":
                        valueName = keyPair[1];
                        hasValue = true;
                        break;
                    case @"CollectionName":
                        collectionName = keyPair[1];
                        hasCollection = true;
                        break;
                    case @"NullValueReturn":
                        nullValueReturn = keyPair[1];
                        break;
                }
            }
            if (value == null || !hasValue || !hasCollection)
                return null;
            // Get Collection
            PropertyInfo collectionProp = value.GetType().GetProperty(collectionName);
            if (collectionProp != null)
                collection = collectionProp.GetValue(value, null) as IList;
            if (collection == null)
                return null;

            if (Converter == null)
                Converter = new CollectionToLastObservableObject();

            // The expanded parameter string is passed on, so the inner converter sees the full
            // keys even for the DefaultFlowsheet shorthand.
            object curObj = Converter.Convert(value, targetType, paramString, cul);

            if (curObj == null)
            {
                if (!string.IsNullOrEmpty(nullValueReturn))
                    return nullValueReturn;
                else
                    return null;
            }

            // Only the first name supplies the returned text; with "Value,Comment", a row chosen
            // because only Comment is filled gives an empty Value and so the null result.
            string[] valuesToTest = valueName.Split(',');

            string returnValue = ReflectionsHelpers.GetReflectionsString(curObj, valuesToTest[0]);
            if (string.IsNullOrEmpty(returnValue))
            {
                if (!string.IsNullOrEmpty(nullValueReturn))
                    return nullValueReturn;
                else
                    return null;
            }

            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// Returns the text of the first ValueName property on the highest-index row whose
    /// PropertyMatchName value equals the bound object's SearchInstant property.
    /// </summary>
    [ValueConversion(typeof(object), typeof(string))]
    public class CollectionToValueAtInstant : IValueConverter
    {
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {

            // Parse through params to get out of formated string
            string paramString = param as string;
            string valueName = string.Empty;
            string collectionName = string.Empty;
            string nullValueReturn = string.Empty;
            string searchInstantName = string.Empty;
            string propertyMatchName = string.Empty;
            // Read from the bound object under the SearchInstant name and used as the match value
            // for the rows.
            object targetPropertyMatchValue = null;

            // Parameters
            bool hasValue = false;
            bool hasCollection = false;
            bool hasPropertyMatch = false;
            bool hasSearchInstant = false;

            // If paramter string is empty return null
            if (string.IsNullOrEmpty(paramString)) return null;

            // DefaultFlowsheet is not expanded here, so that shorthand matches no key and the
            // check below returns null.
            foreach (string curPram in paramString.Split('^'))
            {
                string[] keyPair = curPram.Split('=');

                if (keyPair.Length != 2 || string.IsNullOrEmpty(keyPair[1]))
                    continue;

                switch (keyPair[0])
                {
                    case @"ValueName":
                        valueName = keyPair[1];
                        hasValue = true;
                        break;
                    case @"CollectionName":
                        collectionName = keyPair[1];
                        hasCollection = true;
                        break;
                    case @"NullValueReturn":
                        nullValueReturn = keyPair[1];
                        break;
                    case @"PropertyMatchName":
                        propertyMatchName = keyPair[1];
                        hasPropertyMatch = true;
                        break;
                    case @"SearchInstant":
                        searchInstantName = keyPair[1];
                        hasSearchInstant = true;
                        break;
                }
            }
            // All four keys are required; PendingName, StatusName and the other keys used by the
            // row search are optional and are passed along unparsed.
            if (!hasValue || !hasCollection || !hasPropertyMatch || !hasSearchInstant)
                return null;

            // Get Collection and respective value
            IList collection = ReflectionsHelpers.GetReflectionsIList(value, collectionName);
            if (collection == null)
                return null;

            // Any object works as the match value, not only a date; a null value ends the call
            // with null.
            targetPropertyMatchValue = ReflectionsHelpers.GetReflectionsObject(value, searchInstantName);
            if (targetPropertyMatchValue == null)
                return null;

            // A new inner converter is built on each call, so the match value never carries over
            // between bindings.
            object curObj = new CollectionToLastObservableObject() { PropertyMatchValue = targetPropertyMatchValue }.Convert(value, targetType, paramString, cul);

            if (curObj == null)
            {
                // Unlike CollectionToLastValue, this returns an empty string rather than null when
                // NullValueReturn is not given.
                return nullValueReturn;
            }

            string[] valuesToTest = valueName.Split(',');

            string returnValue = ReflectionsHelpers.GetReflectionsString(curObj, valuesToTest[0]);
            if (string.IsNullOrEmpty(returnValue))
            {
                return nullValueReturn;
            }

            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// Trims the text from CollectionToValueAtInstant; a null or empty result, or a non-string one,
    /// gives null, so "  98.6 " becomes "98.6" and a string of only spaces becomes "".
    /// </summary>
    [ValueConversion(typeof(object), typeof(string))]
    public class CollectionToLastValueAtInstant : IValueConverter
    {
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            CollectionToValueAtInstant ctvi = new CollectionToValueAtInstant();
            string curValue = ctvi.Convert(value, targetType, param, cul) as string;
            if (string.IsNullOrEmpty(curValue))
                return null;
            return curValue.Trim();
        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// Returns the row with the largest numeric value in the first ValueName property among rows
    /// inside the lookback window, applying the same pending and status-cutoff checks as
    /// CollectionToLastObservableObject.
    /// </summary>
    [ValueConversion(typeof(IList), typeof(object))]
    public class CollectionToMaxValue : IValueConverter
    {
        /// <summary>
        /// 0 keeps the default 24-hour window.
        /// </summary>
        public int LookbackHours { get; set; }
        /// <summary>
        /// Names the row property that sets each row's age; when empty it is set to "Instant" on
        /// first use and keeps that value.
        /// </summary>
        public string InstantName { get; set; }
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            TimeSpan lookbackAmount = new TimeSpan(24, 0, 0);
            if (LookbackHours != 0)
                lookbackAmount = new TimeSpan(LookbackHours, 0, 0);
            if (string.IsNullOrEmpty(InstantName))
                InstantName = @"Instant";

            // The defaults above are applied even when the bound value is null.
            if (value == null) return null;

            // Collection to iterate over
            IList collection = null;

            // Parse through params to get out of formated string
            string paramString = param as string;
            string valueName = "";
            string pendingName = "";
            string collectionName = "";
            string statusName = "";
            string statusUpdateName = "";
            string timeName = "";
          

            // Parameters
            bool hasStates = false;
            bool hasValue = false;
            bool hasStatus = false;
            bool hasStatusUpdate = false;
            bool hasTime = false;
            bool hasPending = false;

            DateTime valueInstant = DateTime.MaxValue;


            // If paramter string is empty return null
            if (string.IsNullOrEmpty(paramString)) return null;

            if (paramString == "DefaultFlowsheet")
                paramString = @"CollectionName=FlowsheetCols^ValueName=Value,Comment^PendingName=isPending^StatusName=RowStatus^StatusUpdateName=RowStatusUpdateInstant^TimeName=Instant";

            foreach (string curPram in paramString.Split('^'))
            {
                string[] keyPair = curPram.Split('=');

                if (keyPair.Length != 2 || string.IsNullOrEmpty(keyPair[1]))
                    continue;

                switch (keyPair[0])
                {
                    case @"CollectionName":
                        collectionName = keyPair[1];
                        hasValue = true;
                        break;
                    case @"ValueName":
                        valueName = keyPair[1];
                        hasStates = true;
                        break;
                    case @"PendingName":
                        pendingName = keyPair[1];
                        hasPending = true;
                        break;
                    case @"StatusName":
                        statusName = keyPair[1];
                        hasStatus = true;
                        break;
                    case @"StatusUpdateName":
                        statusUpdateName = keyPair[1];
                        hasStatusUpdate = true;
                        break;
                    case @"TimeName":
                        timeName = keyPair[1];
                        hasTime = true;
                        break;
                }
            }
            if (!hasStates || !hasValue)
                return null;
            // Only the first name is used, unlike CollectionToLastObservableObject, which accepts
            // any listed property.
            valueName = valueName.Split(',')[0];
            // Get Collection
            PropertyInfo collectionProp = value.GetType().GetProperty(collectionName);
            if (collectionProp != null)
                collection = collectionProp.GetValue(value, null) as IList;
            if (collectionProp == null || collection == null)
                return null;



            // If instant exists then find the instant of the point we care about
            if (hasStatus && hasStatusUpdate && hasTime)
            {
                PropertyInfo statusProp = value.GetType().GetProperty(statusName);
                if (statusProp == null)
                    return null;

                bool checkCurrent = false;
                string flowsheetStatus = statusProp.GetValue(value, null) as string;
                int flowsheetStatusInt = 0;
                if (!string.IsNullOrEmpty(flowsheetStatus))
                    if (Int32.TryParse(flowsheetStatus, out flowsheetStatusInt))
                        if (flowsheetStatusInt == 1)
                            checkCurrent = true;

                if (checkCurrent)
                {
                    PropertyInfo valueInstantProp = value.GetType().GetProperty(statusUpdateName);
                    if (valueInstantProp == null)
                        return null;
                    object valueInstantPropObj = valueInstantProp.GetValue(value, null);
                    if (valueInstantPropObj != null && valueInstantPropObj is DateTime)
                        valueInstant = (DateTime)valueInstantPropObj;
                }
            }

            // Get the Value
            double minVal = Double.MinValue;
            int i = collection.Count;
            object foundObj = null;
            // Because the test is a strict less-than and the scan runs downward, a tie keeps the
            // row with the higher index; with values 5, 7, 7 at indexes 0 to 2, index 2 is
            // returned.
            while (i > 0)
            {
                i--;
                bool passedValidation = true;
                object curObj = collection[i];

                // Check if object has values
                PropertyInfo hasValueProp = curObj.GetType().GetProperty(valueName);
                if (hasValueProp == null)
                    continue;
                string propValue = hasValueProp.GetValue(curObj, null) as string;
                if (string.IsNullOrEmpty(propValue))
                    continue;

                if (passedValidation)
                {
                    if (hasPending)
                    {
                        // Determine if pending
                        PropertyInfo isPendingProp = curObj.GetType().GetProperty(pendingName);
                        // A missing pending property ends the whole conversion with null.
                        if (isPendingProp == null)
                            return null;
                        object isPendingPropObj = isPendingProp.GetValue(curObj, null);
                        if (isPendingPropObj == null || !(isPendingPropObj is bool) || (bool)isPendingPropObj)
                        {
                            passedValidation = false;
                        }
                    }
                    if (hasStatus && hasStatusUpdate && hasTime)
                    {
                        PropertyInfo instantProp = curObj.GetType().GetProperty(timeName);
                        if (instantProp == null)
                            return null;
                        object instantPropObj = instantProp.GetValue(curObj, null);
                        if (instantPropObj != null && instantPropObj is DateTime && (DateTime)instantPropObj > valueInstant)
                            passedValidation = false;
                    }

                    // Age is measured from TimeUtilities.Now using InstantName, while TimeName
                    // only feeds the cutoff; with a 24-hour window at 12:00, a row from 11:00 the
                    // day before is 25 hours old and excluded.
                    DateTime objInstant = ReflectionsHelpers.GetReflectionsDateTime(curObj, InstantName);
                    if ((TimeUtilities.Now - objInstant) <= lookbackAmount)
                    {
                        // The value is read even for rows that failed validation, but only rows
                        // that passed can replace the current best.
                        double objectDouble = ReflectionsHelpers.GetReflectionsDouble(curObj, valueName);

                        if (passedValidation && minVal < objectDouble)
                        {
                            minVal = objectDouble;
                            foundObj = curObj;
                        }
                    }
                }
            }

            // The row object is returned, not the number; the result is null when no row
            // qualifies.
            return foundObj;
        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }




    /// <summary>
    /// Reports whether a target object is in a list, taking the list and the target from the two
    /// bound values in either order.
    /// </summary>
    public class IsElementInCollectionConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object param, CultureInfo cul)
        {
            // Exactly two values are required; anything else gives false.
            if(values == null || values.Length != 2)
            {
                return false;
            }

            bool shouldInvert = false;
            // Only a boxed bool inverts the result; a ConverterParameter written as plain text in
            // XAML arrives as a string and does not invert.
            if(param is bool)
            {
                shouldInvert = ((bool)param) ? true : false;
            }
            
            // When both values are lists, values[0] is the collection and values[1] the target.
            IList collection = values[0] as IList;
            object targetObject;

            if(collection == null)
            {
                collection = values[1] as IList;
                targetObject = values[0];
            }
            else
            {
                targetObject = values[1];
            }

            // A missing list or a null target gives false even when inversion is requested.
            if(collection == null || targetObject == null)
            {
                return false;
            }
            
            // Membership uses the list's own Contains, so its equality rules decide the match.
            bool isInCollection = collection.Contains(targetObject);
            if(shouldInvert)
            {
                isInCollection = !isInCollection;
            }

            return isInCollection;           
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object param, CultureInfo cul)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Looks up a key in a dictionary, taking the dictionary and the key from the two bound values
    /// in either order.
    /// </summary>
    public class GetDictionaryValueAtKeyConverter : IMultiValueConverter
    {
        /// <summary>
        /// Returned when no dictionary is found, when the key is null, or when the key is absent.
        /// </summary>
        public object DefaultValue { get; set; }

        public object Convert(object[] values, Type targetType, object param, CultureInfo cul)
        {
            // A wrong number of values returns false rather than DefaultValue.
            if(values == null || values.Length != 2)
            {
                return false;
            }

            System.Collections.IDictionary dict = values[0] as System.Collections.IDictionary;
            object targetObject;

            if(dict == null)
            {
                dict = values[1] as System.Collections.IDictionary;
                targetObject = values[0];
            }
            else
            {
                targetObject = values[1];
            }

            if(dict == null || targetObject == null)
            {
                return DefaultValue;
            }

            // Checking Contains first separates a missing key, which gives DefaultValue, from a
            // stored null, which is returned as null.
            if(dict.Contains(targetObject))
            {
                return dict[targetObject];
            }
            else
            {
                return DefaultValue;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object param, CultureInfo cul)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Builds a gradient brush through MonitorUtilities.CreateGradientBrush from a Color or from
    /// the color of a SolidColorBrush.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ColorToGradientBrush : IValueConverter
    {
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            // A null value returns Brushes.Transparent directly, while a value of any other type
            // gives a gradient built from the transparent color.
            if (value == null)
                return System.Windows.Media.Brushes.Transparent;

            Color color = Colors.Transparent;
            if (value is Color)
                color = (Color)value;
            else if (value is SolidColorBrush)
                color = ((SolidColorBrush)value).Color;

            return Epic.Clinical.ICU.ICUMonitor.Utilities.MonitorUtilities.CreateGradientBrush(color);
        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }


    /// <summary>
    /// Wraps a Color in a new SolidColorBrush on each call; any other value type gives null.
    /// </summary>
    [ValueConversion(typeof(Color), typeof(SolidColorBrush))]
    public class ColorToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            if (value == null)
                return null;

            if (value is Color)
                return new SolidColorBrush((Color)value);

            return null;
        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }

    }

    /// <summary>
    /// Picks values[1] when the bool in values[0] is true and values[2] when it is false, falling
    /// back to Brushes.Transparent whenever the chosen value is not a Brush.
    /// </summary>
    public class BrushSelector : IMultiValueConverter
    {
       public object Convert(object[] values, Type targetType, object param, CultureInfo cul)
        {
            // At least three values are needed; extra values are ignored.
            if (values == null || values.Length < 3)
                return Brushes.Transparent;

            // While the condition is unset, the first Brush among values[1] and values[2] is
            // shown.
            if (values[0] == DependencyProperty.UnsetValue) 
            {
                if ( values[1] is Brush)
                    return values[1];

                if ((values[2] is Brush))
                    return values[2];

                return Brushes.Transparent;
            }

            bool isTrue;

            // A condition that is set but is not a bool, including null, gives Transparent rather
            // than the fallback order used for an unset condition.
            if (values[0] is bool)
                isTrue = (bool)values[0];
            else
                return Brushes.Transparent;


            if (isTrue)
            {
                if (values[1] is Brush)
                    return values[1];
                return Brushes.Transparent;
            }
            if (!isTrue)
            {
                if (values[2] is Brush)
                    return values[2];
            }

            return Brushes.Transparent;  //case for if none of the properties are brushes

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object param, CultureInfo cul)
        {
            throw new NotSupportedException();
        }
    }
}
