/*
 * Represents one entry in a selectable list: an ID, a display name, default and selected flags, a
 * grid column width and an optional camera-type string. Setting IsDefault, IsSelected or
 * ColumnWidth raises PropertyChanged so that WPF bindings refresh. ID, Name and CamType are plain
 * auto-properties and raise no notification.
 */
using System.ComponentModel;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class SelectionListObject : INotifyPropertyChanged
    {
        private bool _isDefault;
        private bool _isSelected;
        private GridLength _columnWidth;

        public string ID { get; set; }
        public string Name { get; set; }
        public bool IsDefault
        {
            get
            {
                return this._isDefault;
            }
            set
            {
                // The event is raised on every set, even when the new value equals the old one.
                this._isDefault = value;
                this.Notify("IsDefault");
            }
        }
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                this._isSelected = value;
                this.Notify("IsSelected");
            }
        }

        public GridLength ColumnWidth
        {
            get
            {
                return this._columnWidth;
            }
            set
            {
                this._columnWidth = value;
                this.Notify("ColumnWidth");
            }
        }

        public SelectionListObject(string id, string name, bool isDef)
        {
            this.ID = id;
            this.Name = name;
            // This goes through the property setter, but no handler can be attached yet inside the
            // constructor, so no event is raised.
            this.IsDefault = isDef;
        }

        public SelectionListObject(string id, string name, bool isDef, string camType)
        {
            this.ID = id;
            this.Name = name;
            this.IsDefault = isDef;
            // The three-argument constructor leaves CamType null.
            this.CamType = camType;
        }

        public string CamType { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        private void Notify(string propName)
        {
            // The null check means a set with no subscribers does nothing beyond storing the
            // value.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
    }
}
