using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// The toolbar's refresh button: Refreshing counts the refreshes under way (the button is
    /// disabled while any runs), RefreshingPercentage is how far they have got.
    /// </summary>
    public class RefreshButton : Button
    {
        public static readonly DependencyProperty RefreshingProperty = DependencyProperty.Register("Refreshing", typeof(int), typeof(RefreshButton), new PropertyMetadata(0, (d, e) => ((RefreshButton)d).IsEnabled = (int)e.NewValue <= 0));
        public static readonly DependencyProperty RefreshingPercentageProperty = DependencyProperty.Register("RefreshingPercentage", typeof(double), typeof(RefreshButton), new PropertyMetadata(0.0));

        public int Refreshing
        {
            get { return (int)GetValue(RefreshingProperty); }
            set { SetValue(RefreshingProperty, value); }
        }

        public double RefreshingPercentage
        {
            get { return (double)GetValue(RefreshingPercentageProperty); }
            set { SetValue(RefreshingPercentageProperty, value); }
        }

        /// <summary>
        /// A refresh asked for from outside the toolbar runs as a click of the button.
        /// </summary>
        public void ExternalRefresh()
        {
            OnClick();
        }
    }

    /// <summary>
    /// The toolbar clock: the application clock's time.
    /// </summary>
    public class ToolbarClock : TextBlock
    {
        public ToolbarClock()
        {
            if (AppShell.App != null)
            {
                SetBinding(TextProperty, new Binding("Display.CurrentTimeDisplay") { Source = AppShell.App.Clock });
            }
        }
    }

    /// <summary>
    /// The toolbar's notification centre: a toggle opening the application's notification
    /// centre (grouped per patient) in a pop-up, and closing it.
    /// </summary>
    public class NotificationCenter : ToggleButton
    {
        public NotificationCenter()
        {
            if (AppShell.App != null)
            {
                DataContext = AppShell.App.NotificationCenter;
                SetBinding(IsCheckedProperty, new Binding("IsOpen") { Mode = BindingMode.OneWay });
            }
        }

        protected override void OnClick()
        {
            base.OnClick();
            if (IsChecked == true)
            {
                AppShell.App.NotificationCenter.NotificationCenterOpened();
            }
            else
            {
                AppShell.App.NotificationCenter.NotificationCenterClosed();
            }
        }
    }
}
