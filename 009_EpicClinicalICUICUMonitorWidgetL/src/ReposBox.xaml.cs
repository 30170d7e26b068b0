/*
 * Reports which of five screen positions the user picked: each mouse-down handler passes one
 * PositionEnum value (bottom left, bottom right, center, top left or top right) to
 * PositionChangedDelegate. The control keeps no state of its own, so the owner decides what a
 * chosen position does.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Interaction logic for ReposBox.xaml
    /// </summary>
    public partial class ReposBox : UserControl
    {
        /// <summary>
        /// If this stays null, every handler returns without effect. Each handler reads it afresh,
        /// so the owner may replace it at any time.
        /// </summary>
        public PositionChanged PositionChangedDelegate { get; set; }

        public ReposBox()
        {
            InitializeComponent();
        }

        private void BottomLeft_DraggableScrollViewerMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PositionChangedDelegate != null)
            {
                PositionChangedDelegate(PositionEnum.BottomLeft);
            }
        }

        private void BottomRight_DraggableScrollViewerMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PositionChangedDelegate != null)
            {
                PositionChangedDelegate(PositionEnum.BottomRight);
            }
        }

        /// <summary>
        /// Center is sent like the four corners; the handlers differ only in the value they send.
        /// </summary>
        private void Center_DraggableScrollViewerMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PositionChangedDelegate != null)
            {
                PositionChangedDelegate(PositionEnum.Center);
            }
        }

        private void TopLeft_DraggableScrollViewerMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PositionChangedDelegate != null)
            {
                PositionChangedDelegate(PositionEnum.TopLeft);
            }
        }

        private void TopRight_DraggableScrollViewerMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PositionChangedDelegate != null)
            {
                PositionChangedDelegate(PositionEnum.TopRight);
            }
        }
    }
}
