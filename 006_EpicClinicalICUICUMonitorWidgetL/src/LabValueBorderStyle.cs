/*
 * Picks the border style for a lab value from application resources. It uses CriticalLabBorder
 * when the chosen result is both abnormal and critical, and NormalLabBorder for any other result.
 * A collection is reduced with ComponentsToLastValue.NextValidResult under LookbackHours. Null
 * input, other types or no qualifying result return null, so no style is supplied.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class LabValueBorderStyle : IValueConverter
    {
        public LabValueBorderStyle()
        {
        }

        public LabValueBorderStyle(int lookback)
        {
            LookbackHours = lookback;
        }

        /// <summary>
        /// 0 means no age limit in NextValidResult.
        /// </summary>
        public int LookbackHours { get; set; }
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            if (value != null)
            {
                ResultObject result = null;
                if (value is ResultObject)
                {
                    result = (ResultObject)value;
                }
                else if (value is ObservableCollection<ResultObject>)
                {
                    var valueList = value as ObservableCollection<ResultObject>;
                    var ignore = valueList.Count - 1;

                    result = ComponentsToLastValue.NextValidResult(valueList, valueList.Count - 1, LookbackHours, out ignore);
                }

                if (result != null)
                {
                    if (result.IsAbnormal && result.IsCritical)
                    {
                        // A result that is abnormal but not critical, or critical but not
                        // abnormal, gets the normal border.
                        return Application.Current.Resources["CriticalLabBorder"] as Style;
                    }
                    else
                    {
                        return Application.Current.Resources["NormalLabBorder"] as Style;
                    }
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
        #endregion
    }
}
