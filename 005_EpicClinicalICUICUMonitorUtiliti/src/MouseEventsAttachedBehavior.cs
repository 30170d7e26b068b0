/*
 * Turns on a UIElement's mouse and focus events as routed commands through an attached boolean
 * property. Setting the property true subscribes four static handlers to PreviewMouseDown,
 * MouseDown, MouseUp and LostFocus, and setting it false removes them. Each handler runs its
 * matching static RoutedCommand with the event args as the parameter and the sender as the target,
 * so command bindings on that element or its ancestors can respond.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public static class MouseEventsAttachedBehavior
    {
        
        /// <summary>
        /// The default is false, so the handlers are attached only when the value first changes to
        /// true.
        /// </summary>
        public static readonly DependencyProperty PLNMouseEventsProperty = DependencyProperty.RegisterAttached("PLNMouseEventsProperty", typeof(Boolean),
            typeof(MouseEventsAttachedBehavior), new UIPropertyMetadata(false, OnPLNMouseEventsPropertyChanged));


        public static Boolean GetPLNMouseEventsProperty(UIElement element)
        {
            return (Boolean)element.GetValue(PLNMouseEventsProperty);
        }

        public static void SetPLNMouseEventsProperty(UIElement item, Boolean value)
        {
            item.SetValue(PLNMouseEventsProperty, value);
        }
        
        /// <summary>
        /// There is one command per event, and all four are shared by every element that uses this
        /// behavior.
        /// </summary>
        public static RoutedCommand PLNBorderPreviewMouseDownCommand = new RoutedCommand("PLNBorderPreviewMouseDownCommand", typeof(MouseEventsAttachedBehavior));
        public static RoutedCommand PLNBorderMouseDownCommand = new RoutedCommand("PLNBorderMouseDownCommand", typeof(MouseEventsAttachedBehavior));
        public static RoutedCommand PLNBorderMouseUpCommand = new RoutedCommand("PLNBorderMouseUpCommand", typeof(MouseEventsAttachedBehavior));
        public static RoutedCommand PLNBorderLostFocusCommand = new RoutedCommand("PLNBorderLostFocusCommand", typeof(MouseEventsAttachedBehavior));
        /// <summary>
        /// WPF calls this only when the value actually changes, so setting true twice does not
        /// subscribe the handlers twice.
        /// </summary>
        private static void OnPLNMouseEventsPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            var element = depObj as UIElement;
            // Only UIElements expose these events, so other objects are ignored.
            if (element == null) return;

            if (!(e.NewValue is Boolean)) return;

            var val = (Boolean)e.NewValue;

            if (val)
            {
                element.PreviewMouseDown += OnPreviewMouseDown;
                element.MouseDown += OnMouseDown;
                element.MouseUp += OnMouseUp;
                element.LostFocus += OnLostFocus;
            }
            else
            {
                element.PreviewMouseDown -= OnPreviewMouseDown;
                element.MouseDown -= OnMouseDown;
                element.MouseUp -= OnMouseUp;
                element.LostFocus -= OnLostFocus;
            }
        }
        
        private static void OnLostFocus(object sender, RoutedEventArgs e)
        {
            var element = sender as IInputElement;
            // The original event args become the command parameter, so handlers can inspect the
            // button or the source.
            PLNBorderLostFocusCommand.Execute(e, element);
        }

        private static void OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            var element = sender as IInputElement;
            PLNBorderMouseUpCommand.Execute(e, element);
        }

        private static void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var element = sender as IInputElement;
            PLNBorderPreviewMouseDownCommand.Execute(e, element);
        }

        private static void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var element = sender as IInputElement;
            PLNBorderMouseDownCommand.Execute(e, element);
        }
    }
}
