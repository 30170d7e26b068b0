using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using System.Collections.ObjectModel;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels
{
    /// <summary>
    /// Holds information about a widget and its frames. Associated with a <see cref="WidgetColumn"/>.
    /// </summary>
    public class WidgetColumnViewModel : ViewModelBase
    {
        /// <summary>
        /// Changes to the amount of widgetframes associated
        /// with this WidgetColumnViewModel.
        ///
        /// Typically start out with an empty collection and get the number of
        /// frames from its Model
        /// </summary>
        private ObservableCollection<ContentFrameViewModel> _WidgetFrames;
        public ObservableCollection<ContentFrameViewModel> WidgetFrames
        {
            get => _WidgetFrames;
            set
            {
                _WidgetFrames = value;
                Notify("WidgetFrames");
            }
        }

        /// <summary>
        /// The percent of column width this column takes from 1-100.
        /// Note that if this is done incorrectly it can leave extra, non-column-width, space
        /// to the right.
        /// </summary>
        private int _ColumnWidthPercent;
        public int ColumnWidthPercent
        {
            get => _ColumnWidthPercent;
            set
            {
                _ColumnWidthPercent = value;
                Notify("ColumnWidthPercent");
            }
        }

        /// <summary>
        /// The width of the column in pixels. Call <see cref="SetColumnWidth(Size)"/> to set this.
        /// The view should bind to this value to keep the column width updated. The width is calculated
        /// based on the <see cref="ColumnWidthPercent"/>, taken from its Model.
        /// </summary>
        private double _ColumnWidth;
        public double ColumnWidth
        {
            get => _ColumnWidth;
            private set
            {
                _ColumnWidth = value;
                Notify("ColumnWidth");
            }
        }

        /// <summary>
        /// Sets the column width based on the <see cref="ColumnWidthPercent"/> defined in its Model.
        ///
        /// Sets the interal property <see cref="ColumnWidth"/> so the view should bind to
        /// that property.
        /// </summary>
        /// <param name="entireLayoutConstraint"></param>
        public void SetColumnWidth(Size entireLayoutConstraint)
        {
            // If we haven't been given an initial width, we can't work with one
            if (double.IsInfinity(entireLayoutConstraint.Width))
                return;

            // ColumnWidthPercent is an integer 1-99, which needs to be converted to a value between 0-1

            double newWidth = this.ColumnWidthPercent / 100.0 * entireLayoutConstraint.Width;

            // Compared with a tolerance so tiny floating-point differences from resizing do not
            // cause extra layout notifications.
            if (!MonitorUtilities.XEqualsY(this.ColumnWidth, newWidth))
            {
                // Never expect it to be the exact same value, since it is a ratio
                this.ColumnWidth = newWidth;
            }

        }

        /// <summary>
        /// Constructor that initializes the WidgetFrames collection to be empty.
        /// </summary>
        public WidgetColumnViewModel()
        {
            this.WidgetFrames = new ObservableCollection<ContentFrameViewModel>();
        }

        public override void CleanUp()
        {
            // Clears the frames without calling CleanUp on each frame view model.
            this.WidgetFrames.Clear();
        }
    }
}
