using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    //
    // Summary:
    //     An option the user can choose in a custom message box.
    public class MessageBoxOption : INotifyPropertyChanged
    {
        private string _Label;
        private int _Identifier;
        private bool _Default;
        //
        // Summary:
        //     The "Label" property value.
        public string Label
        {
            get
            {
                return this._Label;
            }
            set
            {
                // Every assignment raises PropertyChanged, even when the new value equals the old
                // one, so bound views refresh each time.
                this._Label = value;
                this.Notify("Label");
            }
        }
        //
        // Summary:
        //     The "Identifier" property value.
        public int Identifier
        {
            get
            {
                return this._Identifier;
            }
            set
            {
                // Any int is accepted; nothing here checks identifiers for duplicates across
                // options.
                this._Identifier = value;
                this.Notify("Identifier");
            }
        }
        //
        // Summary:
        //     The "Default" property value.
        public bool Default
        {
            get
            {
                return this._Default;
            }
            set
            {
                // Several options may be marked Default at once; nothing here limits it to one.
                this._Default = value;
                this.Notify("Default");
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
                // Setters pass the name as a literal, so it must be kept equal to the property
                // name when renaming.
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
    }
}
