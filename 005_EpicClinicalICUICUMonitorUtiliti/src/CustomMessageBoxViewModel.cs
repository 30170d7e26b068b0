using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    //
    // Summary:
    //     The view model for a custom message box.
    public class CustomMessageBoxViewModel:INotifyPropertyChanged
    {
        private BitmapSource _Icon;
        /// <summary>
        /// Starts as an empty collection so bindings see no options rather than null before any are
        /// supplied.
        /// </summary>
        private ObservableCollection<MessageBoxOption> _UserOptions = new ObservableCollection<MessageBoxOption>();
        private string _MessagePrompt;
        //
        // Summary:
        //     The "Icon" property value.
        public BitmapSource Icon
        {
            get
            {
                return this._Icon;
            }
            set
            {
                this._Icon = value;
                this.Notify("Icon");
            }
        }
        
        //
        // Summary:
        //     The "MessagePrompt" property value.
        public string MessagePrompt
        {
            get
            {
                return this._MessagePrompt;
            }
            set
            {
                // Like every setter here, this notifies even when the value is unchanged.
                this._MessagePrompt = value;
                this.Notify("MessagePrompt");
            }
        }
        //
        // Summary:
        //     The "UserOptions" property value.
        public ObservableCollection<MessageBoxOption> UserOptions
        {
            get
            {
                return this._UserOptions;
            }
            set
            {
                // This fires only when the whole collection is replaced. Adding or removing items
                // is announced by the collection's own CollectionChanged event. Null is accepted
                // without a check.
                this._UserOptions = value;
                this.Notify("UserOptions");
            }
        }
        
            //
        // Summary:
        //     Occurs when a property value changes.
        public event PropertyChangedEventHandler PropertyChanged;
        //
        // Summary:
        //     Raises the "PropertyChanged" event with the given System.ComponentModel.PropertyChangedEventArgs.
        protected void Notify([CallerMemberName] string propName = null)
        {
            if (PropertyChanged != null)
            {
                // Setters pass literal names, so these must track the property names or bindings
                // stop refreshing.
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
    }
}
