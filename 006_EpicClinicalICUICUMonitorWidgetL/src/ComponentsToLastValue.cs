/*
 * Turns a lab component's results into one display string, picked by a pipe-separated list of
 * field names in the converter parameter. A collection is reduced to one result by
 * NextValidResult. It walks back from the end and skips entries that are empty or older than
 * LookbackHours. A DateTime is formatted directly, and a single result is used as it is. The first
 * listed field that yields text wins, so the order of the names sets the fallback order. The other
 * lab converters call the public static NextValidResult to pick their result in the same way.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    [ValueConversion(typeof(object), typeof(string))]
    public class ComponentsToLastValue : IValueConverter
    {
        public ComponentsToLastValue()
        {

        }
        public ComponentsToLastValue(int lookback)
        {
            LookbackHours = lookback;
        }

        /// <summary>
        /// Hours a result may age and still count. 0 turns off the age check in NextValidResult,
        /// and the parameterless constructor leaves it at 0.
        /// </summary>
        public int LookbackHours { get; set; }

        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            // When nothing is bound, a parameter that lists ResultValue anywhere shows "--" as a
            // placeholder. Any other list shows nothing.
            if (value == null)
            {
                var strColumn = param as string;
                if (string.IsNullOrEmpty(strColumn))
                {
                    return string.Empty;
                }
                foreach (var column in strColumn.Split('|'))
                {
                    strColumn = column;
                    if (string.IsNullOrEmpty(strColumn))
                    {
                        continue;
                    }
                    if (strColumn == "ResultValue")
                    {
                        return "--";
                    }
                }
                return string.Empty;
            }
            ResultObject result;
            var stopIndex = -1;
            var count = 0;
            var valueList = value as ObservableCollection<ResultObject>;
            if (valueList != null)
            {
                count = valueList.Count;
                if (count < 1)
                {
                    return string.Empty;
                }
                // The search starts at the last index, so the newest entry is taken to be at the
                // end. stopIndex keeps the chosen index for the ResultStatus lookup below.
                result = NextValidResult(valueList, count - 1, LookbackHours, out stopIndex);
            }
            else if (value is DateTime)
            {
                return TimeUtilities.GetMonitorDate((DateTime)value, false);
            }
            else
            {
                // Any other type gives null here, and so an empty string below.
                result = value as ResultObject;
            }
            if (result == null)
            {
                return string.Empty;
            }
            var strField = param as string;
            if (string.IsNullOrEmpty(strField))
            {
                return string.Empty;
            }
            var columns = strField.Split('|');
            var novalue = false;
            // Names are tried in order, and continue moves on to the next name. For example,
            // "ResultValue|ResultComment" falls back to the comment when the value is empty.
            for (var i = 0; i < columns.Length; i++)
            {
                strField = columns[i];
                if (string.IsNullOrEmpty(strField))
                {
                    continue;
                }

                string output;
                switch (strField)
                {
                    case "PrioritizedInstant":
                        output = TimeUtilities.GetMonitorDate(result.PrioritizedInstant, false);
                        break;
                    case "Instant":
                        output = TimeUtilities.GetMonitorDate(result.Instant, false);
                        break;
                    case "LastUpdatedInstant":
                        output = TimeUtilities.GetMonitorDate(result.LastUpdatedInstant, false);
                        break;
                    case "ResultStatus":
                        output = string.Empty;
                        // count stays 0 unless a collection was bound, so a single result never
                        // gets a marker. The marker "+" appears when the next valid result before
                        // the chosen one has the same non-minimum PrioritizedInstant. An empty
                        // output still returns here, so names after ResultStatus are not reached.
                        if (count>1)
                        {
                            var oNext = NextValidResult(valueList, stopIndex - 1, LookbackHours, out stopIndex);
                            if(oNext!=null)
                            {
                                var resultInstant = result.PrioritizedInstant;
                                if(resultInstant!=DateTime.MinValue)
                                {
                                    var nextInstant = oNext.PrioritizedInstant;
                                    if(nextInstant!=DateTime.MinValue && resultInstant==nextInstant)
                                    {
                                        output = "+";
                                    }
                                }
                            }
                        }
                        break;
                    case "ResultUnit":
                        output = result.ResultUnit;
                        if (string.IsNullOrEmpty(output))
                        {
                            continue;
                        }
                        // A leading space is added, so "mg/dL" becomes " mg/dL".
                        output = " " + output;
                        break;
                    case "ResultValue":
                        output = result.ResultValue;
                        if (string.IsNullOrEmpty(output))
                        {
                            // A later ResultComment name then returns "--" instead of the comment
                            // text, but only if a comment exists.
                            novalue = true;
                            continue;
                        }
                        // Carriage returns are dropped and line feeds become spaces, so "7.2\r\nH"
                        // shows as "7.2 H".
                        output = output.Replace("\r", string.Empty);
                        output = output.Replace("\n", " ");
                        break;
                    case "ResultComment":
                        output = result.ResultComment;
                        if (!string.IsNullOrEmpty(output))
                        {
                            if (novalue)
                            {
                                output = "--";
                            }
                        }
                        else
                        {
                            continue;
                        }
                        break;
                    default:
                        continue;
                }
                return output;
            }
            return string.Empty;
        }

        public static ResultObject NextValidResult(ObservableCollection<ResultObject> valueList, int startIndex, out int stopIndex)
        {
            return NextValidResult(valueList, startIndex, 24, out stopIndex);            
        }

        /// <summary>
        /// Walks down from startIndex to 0 and returns the first non-null result that lies within
        /// lookback hours of TimeUtilities.Now and has a value or a comment. stopIndex gets its
        /// index, or -1 when no entry qualifies. A startIndex below 0 returns null at once.
        /// </summary>
        public static ResultObject NextValidResult(ObservableCollection<ResultObject> valueList, int startIndex, int lookback, out int stopIndex)
        {
            string strValue = null;
            string strComments = null;
            ResultObject result = null;
            int i;
            for (i = startIndex; i >= 0; i--)
            {
                // The strings are reset on each pass, so text from a skipped entry cannot make the
                // check after the loop accept a result.
                strValue = null;
                strComments = null;
                result = valueList[i];
                if (result != null)
                {
                    DateTime resultDateTime = result.PrioritizedInstant;
                    // With a lookback of 24, a result stamped 30 hours ago is skipped. A future
                    // PrioritizedInstant gives a negative span and passes.
                    if (lookback==0 || TimeUtilities.Now - resultDateTime <= new TimeSpan(lookback, 0, 0))
                    {
                        strValue = result.ResultValue;
                        strComments = result.ResultComment;
                        if (!(string.IsNullOrEmpty(strValue) && string.IsNullOrEmpty(strComments)))
                        {
                            break;
                        }
                    }
                }
            }

            // After a full pass with no break, i is -1 and both strings are empty, so null is
            // returned.
            if (string.IsNullOrEmpty(strValue) && string.IsNullOrEmpty(strComments))
            {
                stopIndex = -1;
                return null;
            }

            stopIndex = i;
            return result;
        }

        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }
}
