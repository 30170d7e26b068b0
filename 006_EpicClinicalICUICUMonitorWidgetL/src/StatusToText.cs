/*
 * Three converters that read line-feed-separated status text or a comment. StatusToText shows the
 * third part, or nothing when there are fewer than three parts.
 * CommentPresentToVisibilityConverter shows an element only when the value's string form is
 * non-empty. LabStatusToStatusIconVisibility shows an icon when the first part equals the
 * parameter.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{    
    public class StatusToText : IValueConverter
    {
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            if (value != null)
            {
                // Character 10 is the line feed, so "a\nb\nc" gives "c".
                var statusLabel = value.ToString().Split(System.Convert.ToChar(10));
                var returnStatusLabel = string.Empty;
                if (statusLabel.Length > 2)
                {
                    returnStatusLabel += statusLabel[2];
                }
                return returnStatusLabel;
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    public class CommentPresentToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            if (value != null)
            {
                if (value.ToString().Length == 0)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    public class LabStatusToStatusIconVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            if (value != null)
            {
                var statusLabel = value.ToString().Split(System.Convert.ToChar(10));
                if (param is ResultStatusValues)
                {
                    // An enum parameter is compared by its number, so a member with value 3
                    // matches text that starts "3\n". With no line feed, the first part is the
                    // whole string.
                    if (statusLabel[0] == ((int)(ResultStatusValues)param).ToString())
                    {
                        return Visibility.Visible;
                    }
                }
                else
                {
                    // Any other parameter, such as a string from markup, is compared by its string
                    // form.
                    if (statusLabel[0] == param.ToString())
                    {
                        return Visibility.Visible;
                    }
                }
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }
}
