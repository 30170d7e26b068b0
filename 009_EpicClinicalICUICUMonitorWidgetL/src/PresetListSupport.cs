// The control the presets list of PresetList.xaml sits in (its size gives the list's
// size), the converter that makes the list's style from that size, and the rule that keeps a new
// preset's name within PresetList.MAX_NAME_LENGTH.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>The camera zoom panel that holds the presets list.</summary>
    public class ZoomCamera : UserControl
    {
        public static readonly DependencyProperty PresetListWidthProperty =
            DependencyProperty.Register("PresetListWidth", typeof(double), typeof(ZoomCamera), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty PresetListHeightProperty =
            DependencyProperty.Register("PresetListHeight", typeof(double), typeof(ZoomCamera), new PropertyMetadata(double.NaN));

        public double PresetListWidth
        {
            get { return (double)GetValue(PresetListWidthProperty); }
            set { SetValue(PresetListWidthProperty, value); }
        }

        public double PresetListHeight
        {
            get { return (double)GetValue(PresetListHeightProperty); }
            set { SetValue(PresetListHeightProperty, value); }
        }
    }

    /// <summary>
    /// Makes the list box style for a list of the given width and height: the list keeps within
    /// them, less the system scroll bars it shows.
    /// </summary>
    public class UvmListBoxStyleConverter : Freezable, IMultiValueConverter
    {
        public static readonly DependencyProperty SystemScrollBarWidthProperty =
            DependencyProperty.Register("SystemScrollBarWidth", typeof(double), typeof(UvmListBoxStyleConverter), new PropertyMetadata(0.0));

        public static readonly DependencyProperty SystemScrollBarHeightProperty =
            DependencyProperty.Register("SystemScrollBarHeight", typeof(double), typeof(UvmListBoxStyleConverter), new PropertyMetadata(0.0));

        public double SystemScrollBarWidth
        {
            get { return (double)GetValue(SystemScrollBarWidthProperty); }
            set { SetValue(SystemScrollBarWidthProperty, value); }
        }

        public double SystemScrollBarHeight
        {
            get { return (double)GetValue(SystemScrollBarHeightProperty); }
            set { SetValue(SystemScrollBarHeightProperty, value); }
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Style style = new Style(typeof(ListBox));
            if (values != null && values.Length >= 2 && values[0] is double width && values[1] is double height)
            {
                if (width > SystemScrollBarWidth)
                {
                    style.Setters.Add(new Setter(FrameworkElement.MaxWidthProperty, width - SystemScrollBarWidth));
                }
                if (height > SystemScrollBarHeight)
                {
                    style.Setters.Add(new Setter(FrameworkElement.MaxHeightProperty, height - SystemScrollBarHeight));
                }
            }
            return style;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        protected override Freezable CreateInstanceCore()
        {
            return new UvmListBoxStyleConverter();
        }
    }

    /// <summary>A preset name may not be longer than PresetList.MAX_NAME_LENGTH.</summary>
    public class PresetListTextBoxMaxLengthRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string text = value as string ?? string.Empty;
            return text.Length <= PresetList.MAX_NAME_LENGTH
                ? ValidationResult.ValidResult
                : new ValidationResult(false, Properties.Resources.PresetInputToolTip);
        }
    }
}
