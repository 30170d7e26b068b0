/*
 * Wraps a pair of delegates as a WPF ICommand, so a view model can bind a control to an action and
 * an enable test. Listeners to CanExecuteChanged hear both WPF's global requery and explicit calls
 * to RaiseCanExecuteChanged.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    public class MonitorCommand : ICommand
    {
        private Action<object> _executeCommand;
        private Predicate<object> _commandCanExecute;

        public MonitorCommand(Action<object> executeCommand, Predicate<object> commandCanExecute)
        {
            _executeCommand = executeCommand;
            _commandCanExecute = commandCanExecute;
        }
		
		public event EventHandler CanExecuteChanged
        {
            // Each handler is attached twice: to CommandManager.RequerySuggested, which WPF raises
            // when it re-checks commands, and to the private event that only
            // RaiseCanExecuteChanged fires.
            add
            {
                CommandManager.RequerySuggested += value;
                _canExecuteChanged += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
                _canExecuteChanged -= value;
            }
        }
		
		private event EventHandler _canExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // With no predicate the command is always enabled.
            if (_commandCanExecute == null) return true;
            return _commandCanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            if (_executeCommand == null) return;
            _executeCommand(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            Application app = Application.Current;
            // With no running Application there is no dispatcher, so nothing is raised.
            if (app == null) return;

            Action a =
                delegate
                {
                    EventHandler canExecuteChanged = _canExecuteChanged;
                    if (canExecuteChanged != null)
                    {
                        canExecuteChanged(this, new EventArgs());
                    }
                };

            // Handlers run at once when the caller is already on the UI thread; otherwise the
            // raise is queued with BeginInvoke and runs later on the dispatcher thread without
            // blocking the caller.
            if (app.Dispatcher.CheckAccess())
            {
                a();
                return;
            }

            app.Dispatcher.BeginInvoke(a);
        }
    }
}
