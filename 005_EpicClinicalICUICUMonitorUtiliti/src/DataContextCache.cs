/*
 * A Freezable that holds one object of any type in its Data dependency property, which defaults to
 * null. CreateInstanceCore supplies the new instance WPF needs when it copies a Freezable.
 */
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public class DataContextCache : Freezable
    {
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data",
            typeof(object), typeof(DataContextCache),
            new UIPropertyMetadata(null));

        protected override Freezable CreateInstanceCore()
        {
            return new DataContextCache();
        }

        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }
    }
}
