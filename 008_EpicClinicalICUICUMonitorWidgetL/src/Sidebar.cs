using System;
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// A panel that slides out beside a view with its content (layouts, recent patients ...). It
    /// shows only with data, or while ShouldDisplayIfDataPresent says so; Refreshing counts the
    /// loads under way; Refresh asks the owner to reload.
    /// </summary>
    public class Sidebar : ContentControl
    {
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(Sidebar), new PropertyMetadata(false, (d, e) => ((Sidebar)d).UpdateVisibility()));
        public static readonly DependencyProperty HasDataProperty = DependencyProperty.Register("HasData", typeof(bool), typeof(Sidebar), new PropertyMetadata(false, (d, e) => ((Sidebar)d).UpdateVisibility()));
        public static readonly DependencyProperty ShouldDisplayIfDataPresentProperty = DependencyProperty.Register("ShouldDisplayIfDataPresent", typeof(bool), typeof(Sidebar), new PropertyMetadata(true, (d, e) => ((Sidebar)d).UpdateVisibility()));
        public static readonly DependencyProperty RefreshingProperty = DependencyProperty.Register("Refreshing", typeof(int), typeof(Sidebar), new PropertyMetadata(0));
        public static readonly DependencyProperty SidebarButtonTextProperty = DependencyProperty.Register("SidebarButtonText", typeof(string), typeof(Sidebar));
        public static readonly DependencyProperty SidebarButtonIconProperty = DependencyProperty.Register("SidebarButtonIcon", typeof(string), typeof(Sidebar));

        public event EventHandler Refresh;

        public Sidebar()
        {
            UpdateVisibility();
        }

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        public bool HasData
        {
            get { return (bool)GetValue(HasDataProperty); }
            set { SetValue(HasDataProperty, value); }
        }

        public bool ShouldDisplayIfDataPresent
        {
            get { return (bool)GetValue(ShouldDisplayIfDataPresentProperty); }
            set { SetValue(ShouldDisplayIfDataPresentProperty, value); }
        }

        public int Refreshing
        {
            get { return (int)GetValue(RefreshingProperty); }
            set { SetValue(RefreshingProperty, value); }
        }

        public string SidebarButtonText
        {
            get { return (string)GetValue(SidebarButtonTextProperty); }
            set { SetValue(SidebarButtonTextProperty, value); }
        }

        public string SidebarButtonIcon
        {
            get { return (string)GetValue(SidebarButtonIconProperty); }
            set { SetValue(SidebarButtonIconProperty, value); }
        }

        /// <summary>
        /// Opening asks the owner for fresh content.
        /// </summary>
        public void Open()
        {
            IsOpen = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }

        public void Close()
        {
            IsOpen = false;
        }

        private void UpdateVisibility()
        {
            Visibility = IsOpen && HasData && ShouldDisplayIfDataPresent ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    /// <summary>
    /// The view of a content frame (a widget's place in a layout column).
    /// </summary>
    public abstract class BaseContentFrameView : UserControl
    {
        /// <summary>
        /// Releases what the frame holds when it leaves the screen.
        /// </summary>
        public abstract void FrameCleanUp();

        /// <summary>
        /// Lets go of the frame's view model, so the content it frames can be collected.
        /// </summary>
        protected void CleanUp()
        {
            DataContext = null;
        }
    }
}
