using System;
using System.Windows.Input;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels
{
    /// <summary>
    /// This class holds the bulk of the data needed to display, track, and manage Action Icon buttons
    /// for MonitorHeader At A Glance column.
    /// </summary>
    public class ActionIconButtonViewModel : ViewModelBase
    {
        #region ViewModel Members

        private string _ResourceKey;
        public string ResourceKey 
        { 
            get
            {
                return _ResourceKey;
            }
            set
            {
                _ResourceKey = value;
                Notify("ResourceKey");
            }
        }
        
        /// <summary>
        /// Handlers receive the command parameter passed from the view unchanged.
        /// </summary>
        public delegate void ClickActionHandler(Object parameter);
        private ClickActionHandler _ClickAction;
        /// <summary>
        /// This sets the function that will be executed when the button is clicked (can be null to indicate no action)
        /// </summary>
        public ClickActionHandler ClickAction
        { 
            get
            {
                return _ClickAction;
            }
            set
            {
                _ClickAction = value;
                // Replacing ClickAction needs no new command, because HandleClick reads the
                // current delegate each time it runs.
                Notify("ClickAction");
            }
        }

        /// <summary>
        /// This holds an action registered to this Action Icon ViewModel, so the View knows how to respond when
        /// the buttons are pressed.
        /// </summary>
        private ICommand _ActionIconButtonClicked;
        public ICommand ActionIconButtonClicked
        {
            get
            {
                return this._ActionIconButtonClicked;
            }

            private set
            {
                this._ActionIconButtonClicked = value;
                this.Notify("ActionIconButtonClicked");
            }
        }

        #endregion ViewModel Members

        /// <summary>
        /// Initializes a new instance of the ActionIconButtonViewModel class.
        /// </summary>
        public ActionIconButtonViewModel()
            : base()
        {
            // The command can always execute, so the button never disables itself; a null
            // ClickAction turns a click into a no-op instead.
            this.ActionIconButtonClicked = new MonitorCommand(
                        new Action<Object>(this.HandleClick),
                        new Predicate<Object>(this.AlwaysTrue));
        }
        
        /// <summary>
        /// Run the ActionIconButtonClicked action command that was registered to this Action Icon ViewModel.
        /// </summary>
        /// <param name="parameter">Click event parameter.</param>
        public void HandleClick(Object parameter)
        {
            if (this.ClickAction != null)
            {
                // The delegate is read twice, so clearing it from another thread between the check
                // and the call would matter; on the UI thread the two reads match.
                this.ClickAction(parameter);
            }
        }

        #region ViewModelBase Members

        /// <summary>
        /// This function is responsible for ensuring that any dependencies or subscriptions held
        /// by this object are cleaned up when the object is to be disposed of.
        /// </summary>
        public override void CleanUp()
        {
            this.ClickAction = null;
            // After CleanUp the command is null, so bound buttons stop invoking HandleClick; the
            // view model is not meant to be reused after this.
            this.ActionIconButtonClicked = null;
        }

        #endregion

        /// <summary>
        /// Used as the command's CanExecute; it ignores its parameter.
        /// </summary>
        public bool AlwaysTrue(Object parameter)
        {
            return true;
        }
    }
}
