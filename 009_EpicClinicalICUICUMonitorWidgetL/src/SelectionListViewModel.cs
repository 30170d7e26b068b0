/*
 * Exposes a list of SelectionListObject items for binding. Only assigning a new list raises
 * PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class SelectionListViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The list starts empty rather than null.
        /// </summary>
        private List<SelectionListObject> _sList = new List<SelectionListObject>();
        public List<SelectionListObject> SelectionList
        {
            get
            {
                return this._sList;
            }
            set
            {
                // Adding or removing items in place raises nothing, because List<T> has no change
                // notifications.
                this._sList = value;
                this.Notify("SelectionList");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void Notify(string propName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
    }
}
