/*
 * Chooses a text style resource for a lab value by severity and by a size prefix in the converter
 * parameter, with "Large" when none is given. Keys are built from the prefix, so "Medium" selects
 * MediumValueCritical, MediumValueAbnormal or MediumValue. The prefix "Fragment" uses fixed
 * table-fragment keys instead. Without a usable result, the normal style for that size is
 * returned.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class LabValueStyle : IValueConverter
    {
        public LabValueStyle()
        {
        }
        public LabValueStyle(int lookback)
        {
            LookbackHours = lookback;
        }

        public int LookbackHours { get; set; }
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            var strSize = param as string;
            if (string.IsNullOrEmpty(strSize))
            {
                strSize = "Large";
            }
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
                    // Equals is case-sensitive, so "fragment" takes the formatted path and looks
                    // up fragmentValue keys.
                    if (strSize.Equals("Fragment"))
                    {
                        if (result.IsAbnormal && result.IsCritical)
                        {
                            return Application.Current.Resources["CriticalTableFragmentTextStyle"] as Style;
                        }
                        if (result.IsAbnormal)
                        {
                            return Application.Current.Resources["AbnormalTableFragmentTextStyle"] as Style;
                        }
                        return Application.Current.Resources["NormalTableFragmentTextStyle"] as Style;
                    }
                    
                    // Critical is checked first and needs abnormal as well, so a result flagged
                    // critical but not abnormal gets the normal style.
                    if (result.IsAbnormal && result.IsCritical)
                    {
                        return Application.Current.Resources[string.Format("{0}ValueCritical", strSize)] as Style;
                    }
                    if (result.IsAbnormal)
                    {
                        return Application.Current.Resources[string.Format("{0}ValueAbnormal", strSize)] as Style;
                    }
                    // A prefix with no matching resource gives null through the indexer and the as
                    // cast.
                    return Application.Current.Resources[string.Format("{0}Value", strSize)] as Style;
                }
            }

            // Reached for null values, for other types and when no result falls within the
            // lookback.
            if (strSize.Equals("Fragment"))
            {
                return Application.Current.Resources["NormalTableFragmentTextStyle"] as Style;
            }
            return Application.Current.Resources[string.Format("{0}Value", strSize)] as Style;
        }

        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
        #endregion
    }
}
