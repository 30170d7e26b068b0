/*
 * Holds one label and value row of the popup's debug list. Changes to Label or Information raise
 * PropertyChanged so bound text updates; Property is a lookup key that raises no notification.
 */
using System.ComponentModel;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class DebugInformationViewModel : INotifyPropertyChanged
    {
        private string _property;
        private string _label;
        private string _information;

        /// <summary>
        /// This key is matched against change-event property names. It is set in the constructor
        /// and raises no notification.
        /// </summary>
        public string Property { get { return _property; } set { _property = value; } }
        public string Label { get { return _label; } set { _label = value; OnPropertyChanged("Label"); } }
        public string Information { get { return _information; } set { _information = value; OnPropertyChanged("Information"); } }

        public DebugInformationViewModel(string label, string info, string property)
        {
            Label = label;
            Information = info;
            Property = property;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string changedProperty)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(changedProperty));
        }
    }
}
