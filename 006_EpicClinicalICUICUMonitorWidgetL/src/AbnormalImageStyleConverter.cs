/*
 * Picks a Style for a ContentControl from a multi-binding. The abnormal-result icon is shown only
 * when values[0] is true and values[1] is a null or empty string. Every other case yields a style
 * that collapses the control, including a null third value, two unset values and any exception.
 * The visible style reads its template and brush from application resources on each call.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class AbnormalImageStyleConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members
       
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            { 
                // A null third value hides the control before either of the other values is read.
                if (DataContextIsNull(values))
                    return CollapsedStyle();

                // If only one of the two is unset, the cast below throws and the catch also
                // collapses the control.
                if ((values[0] == DependencyProperty.UnsetValue) && (values[1] == DependencyProperty.UnsetValue))
                    return CollapsedStyle();
                
                bool AHCUIconPresent = !String.IsNullOrEmpty((string)values[1]);
                bool isAbnormal = (bool)values[0];

                // A non-empty values[1] wins over the flag, so values[0] true with values[1] "x"
                // is still collapsed.
                if (AHCUIconPresent == true || isAbnormal == false)
                    return CollapsedStyle();
                
                // TryFindResource returns null for a missing key instead of throwing, so that
                // setter simply gets a null value.
                Style style = new Style(typeof(ContentControl))
                {
                    Setters =
					{ 
                        new Setter(FrameworkElement.MarginProperty, new Thickness(3,0,0,0)),
                        new Setter(UIElement.VisibilityProperty, Visibility.Visible),
                        new Setter(FrameworkElement.UseLayoutRoundingProperty, true),
                        new Setter(ContentControl.ContentTemplateProperty, Application.Current.TryFindResource("AbnormalResultSVG")),
                        new Setter(Control.ForegroundProperty, Application.Current.TryFindResource("AbnormalForegroundBrush"))
                    }
                };

                return style;
            }
            catch
            {
                // Cast failures land here, such as values[0] not being a bool or values[1] not
                // being a string, and hide the control.
                return CollapsedStyle();
            }
        }

        private bool DataContextIsNull(object[] values)
        {
            // Only a three-element array is checked, so with two values this test never reports
            // null.
            if ((values.Length == 3) && (values[2] == null))
                return true;

            return false;
        }

        private Style CollapsedStyle()
        {
            // A new untyped Style is built on every call.
            return new Style()
            {
                Setters =
                {
                    new Setter(UIElement.VisibilityProperty, Visibility.Collapsed)
                }
            };
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
