namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View model for an available layout
    /// </summary>
    public class AvailableLayoutViewModel : ViewModelBase
    {
        /// <summary>
        /// Whether or not this layout is currently selected / active
        /// </summary>
        private bool _IsSelected;

        /// <summary>
        /// Layout name for this view model
        /// </summary>
        private string _Name;

        /// <summary>
        /// ID for this view model
        /// </summary>
        private string _ID;

        /// <summary>
        /// Layout ID from the original LoadAvailableLayoutsResponse
        /// </summary>
        private string _OriginalLayoutID;

        /// <summary>
        /// The layout this is based on
        /// </summary>
        private AvailableLayouts _layout;

        /// <summary>
        /// Whether or not this layout is active
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }
            set
            {
                _IsSelected = value;
                Notify("IsSelected");
            }
        }

        /// <summary>
        /// Name of the layout
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            private set
            {
                _Name = value;
                Notify("Name");
            }
        }

        /// <summary>
        /// ID of the layout
        /// </summary>
        public string ID
        {
            get
            {
                return _ID;
            }
            private set
            {
                _ID = value;
                Notify("ID");
            }
        }

        /// <summary>
        /// Layout ID from the original LoadAvailableLayoutsResponse
        /// </summary>
        public string OriginalLayoutID
        {
            get
            {
                return _OriginalLayoutID;
            }
            set
            {
                _OriginalLayoutID = value;
                Notify("OriginalLayoutID");
            }
        }

        /// <summary>
        /// The layout contained in this view model
        /// </summary>
        public AvailableLayouts Layout
        {
            get
            {
                return _layout;
            }
        }

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="layout">Layout considered available for the user</param>
        public AvailableLayoutViewModel(AvailableLayouts layout)
        {
            UpdateLayout(layout);
        }

        /// <summary>
        /// Updates the view model based on the state of the underlying layout
        /// </summary>
        /// <param name="layout">Updated state of a layout that's considered available</param>
        public void UpdateLayout(AvailableLayouts layout)
        {
            // The layout must not be null; its fields are read directly.
            _layout = layout;
            Name = _layout.LayoutName;
            ID = _layout.LayoutID;
            // OriginalLayoutID is the key used to match override layouts and the current
            // selection.
            OriginalLayoutID = _layout.OriginalLayoutID;
            // Raises the notification for every property, including IsSelected, which is not
            // changed here.
            NotifyAll();
        }

        /// <summary>
        /// Notifies all properties
        /// </summary>
        public override void NotifyAll()
        {
            Notify("Name");
            Notify("ID");
            Notify("OriginalLayoutID");
            Notify("IsSelected");
        }

        /// <summary>
        /// Nothing to clean up
        /// </summary>
        public override void CleanUp()
        {
        }
    }
}
