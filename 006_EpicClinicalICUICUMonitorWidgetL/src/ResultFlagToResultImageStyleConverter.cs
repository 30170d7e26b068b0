using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Builds the style for a result's flag icon from three bound values: abnormal flag, critical
    /// flag and flag string, with an optional fourth data context value.
    /// </summary>
    public class ResultFlagToResultImageStyleConverter : IMultiValueConverter
    {
        /// <summary>
        /// Kept in a field, so one shared instance holds the last converted flag between calls.
        /// </summary>
        private ResultFlag _resultFlag;

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (DataContextIsNull(values))
                {
                    return CollapsedStyle();
                }

                // git rid of cases where all values are null, occurs when a user clicks celar after searching
                if (values[0] == DependencyProperty.UnsetValue && values[1] == DependencyProperty.UnsetValue && values[2] == DependencyProperty.UnsetValue)
                {
                    return CollapsedStyle();
                }

                // Value order matters: index 0 is abnormal, 1 is critical, 2 is the flag string.
                _resultFlag = new ResultFlag((string)values[2], (bool)values[0], (bool)values[1]);

                if (!_resultFlag.HasIcon)
                {
                    return CollapsedStyle();
                }
                
                return new Style(typeof(ContentControl))
                {
                    Setters =
                    {
                        new Setter(FrameworkElement.MarginProperty, new Thickness(3, 0, 0, 0)),
                        new Setter(UIElement.VisibilityProperty, Visibility.Visible),
                        new Setter(FrameworkElement.UseLayoutRoundingProperty, true),
                        new Setter(ContentControl.ContentTemplateProperty, Application.Current.TryFindResource(_resultFlag.Icon)),
                        new Setter(Control.ForegroundProperty, Application.Current.TryFindResource(_resultFlag.ForegroundColor))
                    }
                };                   
            }
            catch
            {
                return CollapsedStyle();
            }
        }

        /// <summary>
        /// The IMultiValueConverter binding for this converter keeps getting bound to the UIElement's
        /// DataContext even when it's null (when the underlying Result is null), resulting in the
        /// exception: 'Value does not fall within the expected range'.  So we'll return Collapsed as we
        /// would for situations where unset values are found, and the HasIcon flag makes it return
        /// Collapsed.
        /// </summary>
        private bool DataContextIsNull(object[] values)
        {
            // Only applies when the binding supplies a fourth value; with three values this never
            // reports null.
            if (values.Length == 4 && values[3] == null)
            {
                return true;
            }
            return false;
        }
        
        private Style CollapsedStyle()
        {
           return new Style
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
    }
}
