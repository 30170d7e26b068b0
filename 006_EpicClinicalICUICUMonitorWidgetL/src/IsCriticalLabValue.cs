/*
 * Returns true only when the chosen result is both abnormal and critical. It returns false for
 * null, for other value types and when no result qualifies. A collection is reduced with
 * ComponentsToLastValue.NextValidResult under this converter's LookbackHours.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class IsCriticalLabValue : IValueConverter
    {
        public IsCriticalLabValue()
        {
        }
        public IsCriticalLabValue(int lookback)
        {
            LookbackHours = lookback;
        }

        /// <summary>
        /// 0 turns off the age filter, so the default constructor accepts results of any age.
        /// </summary>
        public int LookbackHours { get; set; }
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            if (value == null)
            {
                return false;
            }

            ResultObject result = null;

            if (value is ResultObject)
            {
                result = (ResultObject)value;
            }
            else if (value is ObservableCollection<ResultObject>)
            {
                var valueList = value as ObservableCollection<ResultObject>;
                var ignore = valueList.Count - 1;

                // An empty collection passes -1, gets null back and so gives false.
                result = ComponentsToLastValue.NextValidResult(valueList, valueList.Count - 1, LookbackHours, out ignore);
            }

            if (result != null)
            {
                if (result.IsAbnormal && result.IsCritical)
                {
                    return true;
                }
                return false;
            }

            return false;
        }
        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
        #endregion
    }
}
