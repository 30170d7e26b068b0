/*
 * Attached Command property that runs an ICommand, passing the element itself as the parameter,
 * whenever the element raises the event named by EventName. Setting the property hooks that event
 * through WeakEventManager, and changing it unhooks the previous handler first.
 */
using System.Windows;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    public class ExecuteCommandOnLostFocus
    {
        /// <summary>
        /// Read on each hook and unhook, where WeakEventManager looks up the event of this name on
        /// FrameworkElement.
        /// </summary>
        public static string EventName = "LostFocus";
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(ExecuteCommandOnLostFocus),
                new UIPropertyMetadata(null, OnCommandChanged));

        static void OnCommandChange(bool hook, FrameworkElement elem)
        {
            if (elem == null) return;
            if (hook)
                WeakEventManager<FrameworkElement, RoutedEventArgs>.AddHandler(elem, EventName, elem_EventFired);
            else
                WeakEventManager<FrameworkElement, RoutedEventArgs>.RemoveHandler(elem, EventName, elem_EventFired);
        }

        /// <summary>
        /// The sender is the element that raised the event, so its own attached command is fetched
        /// and run.
        /// </summary>
        static void elem_EventFired(object sender, RoutedEventArgs e)
        {
            FireEvent(sender as FrameworkElement);
        }

        public static ICommand GetCommand(FrameworkElement elem)
        {
            return (ICommand)elem.GetValue(CommandProperty);
        }
        public static void SetCommand(FrameworkElement elem, ICommand value)
        {
            elem.SetValue(CommandProperty, value);
        }


        protected static void OnCommandChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            var elem = depObj as FrameworkElement;
            if (elem == null) return;

            // The handler added for the old command is removed first, so at most one handler is
            // attached; a null new value then returns here without adding another.
            if (e.OldValue is ICommand) OnCommandChange(false, elem);
            if (!(e.NewValue is ICommand)) return;

            OnCommandChange(e.NewValue != null, elem);
        }

        /// <summary>
        /// Does nothing when no command is set or CanExecute(elem) returns false.
        /// </summary>
        public static void FireEvent(FrameworkElement elem)
        {
            var command = GetCommand(elem);
            if (command != null && command.CanExecute(elem))
            {
                command.Execute(elem);
            }
        }
    }
}
