using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;

using Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// This Converter takes in a value that represents the total number of items in an
    /// ItemCount array that describes a particular data type and then takes that value and 
    /// compares it to the current AlternationIndex value in reference to an enumeration 
    /// that was propagated by this AlternationIndex.
    /// 
    /// The purpose of this converter is to be setup for the ControlTemplate of the WidgetGroup
    /// style controls if generating the text that describe what type of widget we are seeing
    /// where it will be the first item in a list, second item in a list, third item in a 
    /// list, or the last item in a list.
    /// </summary>
    public class ItemCountAlternationIndexEqual : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        /// <param name="values">This is an array containing object instances.
        /// values[0] is the ItemCount (integer)
        /// values[1] is the AlternationIndex (integer)</param>
        /// <returns>ToggleButton.IsChecked as a bool</returns>
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Anything other than exactly two boxed ints yields false.
            if (values == null || values.Length != 2 || !(values[0] is int) || !(values[1] is int))
                return false;

            // This means that we should make the value equal 0 since we are zero-based when representing the appropriate text.
            if ((int)values[0] == 1)
                return true;
            
            // We add one to the ItemCount value because it will always return the Last string if we didn't.  This is for a 1-2 item pull down menu
            // Scenario where Alternation Index - 1 = ItemCount
            return object.Equals((int)values[0], (int)values[1] + 1);
        }

        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
