// The pop-up windows that hold the video overlays, the video volume sliders and the list of
// selectable devices.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>A borderless window that shows one overlay element over the video.</summary>
    public class WindowPopup : Window
    {
        public WindowPopup()
        {
            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            Background = Brushes.Transparent;
            ShowInTaskbar = false;
            ShowActivated = false;
            ResizeMode = ResizeMode.NoResize;
            SizeToContent = SizeToContent.WidthAndHeight;
        }

        public virtual void SetChild(FrameworkElement child)
        {
            Content = child;
        }

        public void RemoveChild()
        {
            Content = null;
        }

        public void SetOwningWindow(Window owner)
        {
            Owner = owner;
        }
    }

    /// <summary>A pop-up whose content is drawn at a scale of its original size.</summary>
    public class ScaledWindowPopup : WindowPopup
    {
        private readonly double _originalWidth;
        private readonly double _originalHeight;
        private readonly Viewbox _viewbox = new Viewbox { Stretch = Stretch.Fill };

        public ScaledWindowPopup(double width, double height)
        {
            _originalWidth = width;
            _originalHeight = height;
            SizeToContent = SizeToContent.Manual;
            Width = width;
            Height = height;
            Content = _viewbox;
        }

        public override void SetChild(FrameworkElement child)
        {
            _viewbox.Child = child;
        }

        public void SetContentScale(double width, double height)
        {
            Width = width;
            Height = height;
        }
    }

    /// <summary>The video's volume slider.</summary>
    public class VCustomSlider : Slider
    {
    }

    /// <summary>A volume slider bound to a property of its model that shows, hides and fades out.</summary>
    public class VAnimatedCustomSlider : VCustomSlider
    {
        private static readonly Duration FadeDuration = new Duration(TimeSpan.FromMilliseconds(500));

        public VAnimatedCustomSlider(object model, string valuePropertyName)
        {
            DataContext = model;
            SetBinding(ValueProperty, new Binding(valuePropertyName) { Mode = BindingMode.TwoWay });
        }

        public void Show()
        {
            BeginAnimation(OpacityProperty, null);
            Opacity = 1;
            Visibility = Visibility.Visible;
        }

        public void Hide()
        {
            BeginAnimation(OpacityProperty, null);
            Visibility = Visibility.Collapsed;
        }

        public void StartFadeOut()
        {
            DoubleAnimation fade = new DoubleAnimation(1, 0, FadeDuration);
            fade.Completed += (s, e) => Hide();
            BeginAnimation(OpacityProperty, fade);
        }
    }

    /// <summary>Devices offered for selection (webcams, microphones or speakers).</summary>
    public class SelectionList : List<SelectionListObject>
    {
    }
}
