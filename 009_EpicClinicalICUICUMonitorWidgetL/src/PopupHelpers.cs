/*
 * Wraps WPF popup windows that float over an owner window and host one FrameworkElement as their
 * content. PopuperBase holds the popup and its content and handles showing, hiding, placing and
 * tearing down. Popuper and ScaledPopuper supply the popup window, the latter sized by a scale
 * factor. The remaining classes each build one specific content control in their constructor.
 * Content must be set before Initialize, which creates the popup, hooks it to the owner's handle
 * so it follows moves and resizes, then attaches the content and the owner.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal abstract class PopuperBase<PopupType, ContentType>
        where ContentType : FrameworkElement
        where PopupType : WindowPopup
    {
        public PopuperBase(double originalWidth, double originalHeight)
        {
            OriginalWidth = originalWidth;
            OriginalHeight = originalHeight;
        }

        /// <summary>
        /// Initialize must run before Top and Place are used, since both dereference Popup and
        /// throw while it is null.
        /// </summary>
        public void Initialize(Window owner, int windowHandle, ResizeNotificationDelegate onMainWindowMoved)
        {
            Popup = CreatePopup();
            // Re-sizes or moves the pop-up when this occurs in the owner Window
            OverlayControlManager.HookhWnd((int)new System.Windows.Interop.WindowInteropHelper(Popup).Handle, windowHandle, onMainWindowMoved);
            Popup.SetChild(Content);
            Popup.SetOwningWindow(owner);
        }
        internal abstract PopupType CreatePopup();

        public bool IsBeingInteractedWith()
        {
            return Popup != null && Popup.IsMouseOver;
        }

        /// <summary>
        /// Re-parents the popup and hooks its handle to the new window. Does nothing before
        /// Initialize or after Destroy.
        /// </summary>
        public void UpdateOverlayWindow(Window owner, int windowHandle, ResizeNotificationDelegate onMainWindowMoved)
        {
            if (Popup != null)
            {
                Popup.Owner = owner;
                OverlayControlManager.HookhWnd((int)new System.Windows.Interop.WindowInteropHelper(Popup).Handle, windowHandle, onMainWindowMoved);
            }
        }

        /// <summary>
        /// Both flags report false when Content is null, as after Destroy.
        /// </summary>
        public bool IsEnabled
        {
            get { return (Content as UIElement)?.IsEnabled ?? false; }
        }

        public bool IsVisible
        {
            get { return (Content as UIElement)?.IsVisible ?? false; }
        }

        public double Top
        {
            get { return Popup.Top; }
        }

        /// <summary>
        /// Any exception from Show or Hide is caught and discarded, so callers get no sign of
        /// failure.
        /// </summary>
        internal void ShowOverlay()
        {
            try
            {
                (Popup as Window)?.Show();
            }
            catch (System.Exception)
            {
            }
        }

        internal void HideOverlay()
        {
            try
            {
                (Popup as Window)?.Hide();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Content is cleared first. Popup then becomes null, so IsBeingInteractedWith returns
        /// false and UpdateOverlayWindow and SetContentScale do nothing, while Place and Top would
        /// throw.
        /// </summary>
        internal void Destroy()
        {
            Content = null;
            if (Popup != null)
            {
                (Popup as WindowPopup)?.RemoveChild();
                (Popup as Window)?.Close();
                Popup = null;
            }
        }

        internal void Place(Point topLeft)
        {
            Popup.Left = topLeft.X;
            Popup.Top = topLeft.Y;
        }

        public PopupType Popup;
        public ContentType Content;

        internal double OriginalWidth;
        internal double OriginalHeight;
    }

    internal abstract class Popuper<ContentType> : PopuperBase<WindowPopup, ContentType>
        where ContentType : FrameworkElement
    {
        public Popuper(double originalWidth, double originalHeight) : base(originalWidth, originalHeight)
        {
        }

        internal override WindowPopup CreatePopup()
        {
            // MaxWidth is lifted and MinHeight dropped to zero, so the window is not clamped to
            // those limits when its content is sized.
            return new WindowPopup() { MaxWidth = double.PositiveInfinity, MinHeight = 0 };
        }
    }

    internal abstract class ScaledPopuper<ContentType> : PopuperBase<ScaledWindowPopup, ContentType>
        where ContentType : FrameworkElement
    {
        public ScaledPopuper(double scale, double originalWidth, double originalHeight)
            : base(originalWidth, originalHeight)
        {
            Scale = scale;
        }

        /// <summary>
        /// Scale is read only here, when the popup is created. For a scale of 1.5 and an original
        /// size of 40 by 200, the window is made 60 by 300. A scale of zero or less keeps the
        /// original size.
        /// </summary>
        internal override ScaledWindowPopup CreatePopup()
        {
            double width = OriginalWidth;
            double height = OriginalHeight;
            if (Scale > 0)
            {
                width *= Scale;
                height *= Scale;
            }
            return new ScaledWindowPopup(width, height);
        }

        internal double Scale;

        public void SetContentScale(double width, double height)
        {
            if (Popup != null)
            {
                Popup.SetContentScale(width, height);
            }
        }
    }

    internal class SliderPopup : ScaledPopuper<VAnimatedCustomSlider>
    {
        public SliderPopup(double scale, double originalWidth, double originalHeight, object model, int originalValue, string valuePropertyName)
            : base(scale, originalWidth, originalHeight)
        {
            // The slider keeps the unscaled original size while its window is scaled. It runs
            // vertically from 0 to 100 and stays collapsed until ShowContent is called.
            Content = new VAnimatedCustomSlider(model, valuePropertyName)
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                IsMoveToPointEnabled = true,
                Height = originalHeight,
                Width = originalWidth,
                Minimum = 0,
                Maximum = 100,
                Value = originalValue,
                Visibility = Visibility.Collapsed
            };
        }

        internal void ShowContent()
        {
            if (Content != null)
            {
                Content.Show();
                Content.Focus();
            }
        }

        internal void HideControl()
        {
            Content?.Hide();
        }
        internal void StartFadeOut()
        {
            Content?.StartFadeOut();
        }
    }

    internal class MoreMenuPopup : Popuper<MoreMenu>
    {
        /// <summary>
        /// The -1 sizes go unused, because Popuper.CreatePopup ignores OriginalWidth and
        /// OriginalHeight.
        /// </summary>
        public MoreMenuPopup(VideoHostControlViewModel model)
            : base(-1, -1)
        {
            Content = new MoreMenu(model);
        }

        internal double GetHeight()
        {
            // ActualHeight stays zero until WPF has laid out the content.
            return Content.ActualHeight;
        }

        internal void SetHeight(double height)
        {

            //force resizing
            Content.Height = height;
            // OnSizeChanged is called directly with the new height instead of waiting for a layout
            // pass to report it.
            Content.OnSizeChanged(height);



        }

        internal void SetWidth(double width)
        {
            Content.Width = width;
        }
    }

    internal class ConnectionStatusPopup : Popuper<ConnectionStatusMessage>
    {
        public ConnectionStatusPopup(VideoHostControlViewModel model)
            : base(-1, -1)
        {
            Content = new ConnectionStatusMessage(model);
        }

        internal double GetHeight()
        {
            return Content.ActualHeight;
        }

        internal void SetHeight(double height)
        {
            Content.Height = height;
        }

        internal void SetWidth(double width)
        {
            Content.Width = width;
        }

        /// <summary>
        /// Passes a single scale value to the content itself, unlike ScaledPopuper, which scales
        /// the popup window by width and height.
        /// </summary>
        internal void SetContentScale(double scale)
        {
            Content.SetContentScale(scale);
        }
    }

    internal class PeoplePanePopup : Popuper<PeoplePane>
    {
        public PeoplePanePopup(VideoHostControlViewModel model)
            : base(-1, -1)
        {
            Content = new PeoplePane(model);
        }

        internal double GetHeight()
        {
            return Content.ActualHeight;
        }

        internal void SetHeight(double height)
        {
            Content.Height = height;
        }

        internal void SetWidth(double width)
        {
            Content.Width = width;
        }
    }
}
