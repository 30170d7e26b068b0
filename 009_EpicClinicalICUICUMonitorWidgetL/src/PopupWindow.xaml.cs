using System;
using System.Diagnostics;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Interaction logic for PopupWindow.xaml
    /// </summary>
    public partial class PopupWindow : Window
    {
        private bool _forwardKeystrokes = false;   // Used for tracking if we push keystrokes to our owning window

        /// <summary>
        /// Constructor.
        /// </summary>
        public PopupWindow()
        {
            InitializeComponent();
            // A missing App reads as false, so forwarding is switched on only when the keystroke
            // login device is known to be in use. This is checked once, at construction.
            if ((AppShell.App?.UsingKeystrokeLoginDevice).GetValueOrDefault(false))
            {
                _forwardKeystrokes = true;
                this.PreviewKeyDown += PopupWindow_PreviewKeyDown;
            }
        }

        /// <summary>
        /// Send the keystrokes up to the owning window.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguents.</param>
        private void PopupWindow_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Without an owner the key press has nowhere to go, so each press logs an error and
            // the popup keeps the key for itself.
            if (Owner == null)
            {
                MessageLogging.Log($"Cannot forward keystroke input from PopupWindow.  Owning window not set.", TraceEventType.Error, LogEntryType.FileAndUserLog);
                return;
            }

            // Only the preview key-down is forwarded; this popup's own elements still receive the
            // same event afterwards, because nothing marks it handled.
            Owner.RaiseEvent(e);
        }

        /// <summary>
        /// Sets the owning window and pushing the Owner of PopupWindow to the new window.
        /// </summary>
        /// <param name="owner">New owning window.</param>
        public void SetOwningWindow(Window owner)
        {
            // Setting Owner can throw, for example for a window that has not been shown yet; the
            // failure is logged and the popup stays open.
            try
            {
                Owner = owner;
            }
            catch (Exception ex)
            {
                MessageLogging.Log($"Error setting owner for PopupWindow: {ex.Message}", TraceEventType.Error, LogEntryType.FileAndUserLog);
            }
            finally
            {
                // Runs even when assigning Owner threw, so a popup that forwards keystrokes but
                // ended up with no owner is always reported.
                if (Owner == null && _forwardKeystrokes)
                {
                    MessageLogging.Log($"Owning window for PopupWindow set to null", TraceEventType.Error, LogEntryType.FileAndUserLog);
                }
            }
        }

        /// <summary>
        /// Set the Resource Reference for the background image of the window.
        /// </summary>
        public string ImageName
        {
            set
            {
                // The value is a resource key, looked up dynamically rather than read as a file
                // path.
                BkImage.SetResourceReference(Image.SourceProperty, value);
            }
        }

        /// <summary>
        /// Set the displayed background text
        /// </summary>
        public string Text
        {
            set
            {
                BkText.Text = value;
                // Setting any text, even an empty string, makes the text block visible. It is
                // never hidden again here.
                BkText.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Get or set whether to use small (14pt) text. Otherwise the font size will be 20pts.
        /// </summary>
        public bool SmallText
        {
            get
            {
                // Any size other than exactly 14, including one set from outside, reads as large
                // text.
                if (BkText.FontSize == 14)
                {
                    return true;
                }

                return false;
            }

            set
            {
                if (value)
                {
                    BkText.FontSize = 14;
                }
                else
                {
                    BkText.FontSize = 20;
                }
            }
        }

        /// <summary>
        /// Get the render width of the PopupWindow. Cannot call: Window.DesiredSize until it has calculated,
        /// so the content is measured instead.
        /// </summary>
        public double RenderWidth
        {
            get
            {
                // Measuring with infinite space gives the content's natural size, which is
                // available before the window has been laid out.
                ContainerGrid.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                return ContainerGrid.DesiredSize.Width;
            }
        }

        /// <summary>
        /// Get the render size of the PopupWindow. Cannot call: Window.RenderSize until the window has rendered.
        /// </summary>
        public new Size RenderSize
        {
            get
            {
                ContainerGrid.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                return ContainerGrid.DesiredSize;
            }
        }

        /// <summary>
        /// Set the width and keep the window the correct size.
        /// </summary>
        /// <param name="width">Width of the window.</param>
        public void ForceWidth(double width)
        {
            // Sizing stays manual from here on, so later content changes no longer resize the
            // window.
            SizeToContent = SizeToContent.Manual;
            Width = width;

            // Lowers MinWidth when needed so the requested width is not clamped up by it.
            if (MinWidth > width)
            {
                MinWidth = width;
            }
        }

        /// <summary>
        /// Set the height and keep the window the correct size.
        /// </summary>
        /// <param name="height">Height of window.</param>
        public void ForceHeight(double height)
        {
            SizeToContent = SizeToContent.Manual;
            Height = height;

            // Lowers MinHeight when needed so the requested height is not clamped up by it.
            if (MinHeight > height)
            {
                MinHeight = height;
            }
        }

        /// <summary>
        /// Change the color of the background of the window.
        /// </summary>
        /// <param name="newColor">Desired new color.</param>
        public void SetBackColor(System.Windows.Media.Brush newColor)
        {
            try
            {
                // An empty Window style replaces any style already set, which keeps a style setter
                // from overriding the new background.
                Style myStyle = new System.Windows.Style();
                myStyle.TargetType = typeof(Window);
                this.Style = myStyle;
                this.Background = newColor;
                HorizontalAlignment = HorizontalAlignment.Center;
                VerticalAlignment = VerticalAlignment.Center;
                borderContent.HorizontalAlignment = HorizontalAlignment.Center;
                borderContent.VerticalAlignment = VerticalAlignment.Center;
                // The border is made transparent so the window background shows through behind the
                // content.
                borderContent.Background = System.Windows.Media.Brushes.Transparent;

            }
            catch (Exception)
            {
            }
        }
    }
}
