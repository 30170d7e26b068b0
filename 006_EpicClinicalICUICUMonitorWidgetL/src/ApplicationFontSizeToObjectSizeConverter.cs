/*
 * Maps a font-size setting name to a monitor object size: the large setting gives the large size,
 * and every other input, including null or an unknown name, gives the normal size.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class ApplicationFontSizeToObjectSizeConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            string fontSizeName = "defaultfontsize";
            if (value is string)
            {
                fontSizeName = (string)value;
            }
            else if (value != null)
            {
                fontSizeName = value.ToString();
            }
            // The match ignores case through ToLower, so "LargeFontSize" and "largefontsize" both
            // give the large size. A null value keeps the default name and so gives the normal
            // size.
            switch (fontSizeName.ToLower())
            {             
                case "defaultfontsize":
                    return MonitorObjectSize.SIZETYPENORMAL;
                case "largefontsize":
                    return MonitorObjectSize.SIZETYPELARGE;
                default:
                    return MonitorObjectSize.SIZETYPENORMAL;
            }

        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
        #endregion
    }
}
