/*
 * Code-behind for an annotation toolbar that sits directly in a Canvas and keeps its position in
 * the AnnotationViewModel's ToolbarLeft and ToolbarTop. A left press on a toolbar item records
 * where it landed and captures the mouse. Later moves past a small threshold drag the toolbar,
 * clamped to the canvas, and collapse open dropdowns. On release, _hasMoved decides whether the
 * gesture was a drag or a click that checks a radio button or runs a button's command. When a
 * submenu list box becomes visible, the toolbar's top and the view model's Offset are adjusted so
 * the submenu fits vertically, and "move to corner" requests from the view model are placed using
 * the toolbar's measured size.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Interaction logic for AnnotationToolbar.xaml.
    /// </summary>
    public partial class AnnotationToolbar : UserControl
    {
        /// <summary>
        /// Minimum distance on the canvas from the press point before a move counts as a drag, so a
        /// 3-pixel wobble during a click leaves the toolbar where it is.
        /// </summary>
        private double _threshold = 5; //in pixels
        /// <summary>
        /// Set once a drag has taken effect; mouse-up reads it so a drag neither checks a radio
        /// button nor runs a button command.
        /// </summary>
        private bool _hasMoved;
        /// <summary>
        /// True from a left press handled by ToolbarItem_PreviewMouseDown until the next left
        /// mouse-up on a Control; move events are ignored outside that window.
        /// </summary>
        private bool _mouseDownOnToolbar;
        /// <summary>
        /// Grab point inside the toolbar; subtracting it from the canvas pointer keeps that same
        /// spot under the cursor while dragging.
        /// </summary>
        private Point _mouseDownPosOnToolbar;
        /// <summary>
        /// Press point in canvas coordinates, compared with the current canvas point to measure how
        /// far the pointer has travelled.
        /// </summary>
        private Point _mouseDownPosOnCanvas;
        /// <summary>
        /// Latest pointer positions; ListBox_IsVisibleChanged subtracts the toolbar one from the
        /// canvas one to get the toolbar's top edge on the canvas.
        /// </summary>
        private Point _currentPosOnToolbar;
        private Point _currentPosOnCanvas;

        public AnnotationToolbar()
        {
            this.InitializeComponent();
            // Images are assigned after InitializeComponent, because the named elements exist only
            // once the XAML has been loaded.
            this.AssignLocalizedImages();
        }

        /// <summary>
        /// Loads translational(localized) image files for the buttons in the toolbar.  This is only needed for
        /// buttons whose images have the ability to be translated.
        /// </summary>
        private void AssignLocalizedImages()
        {
            TextModeUp.ImageSource = MonitorUtilities.FilenameToImage("text_tool");
            SmallTextSize.ImageSource = MonitorUtilities.FilenameToImage("min_text_size");
            MediumTextSize.ImageSource = MonitorUtilities.FilenameToImage("med_text_size");
            LargeTextSize.ImageSource = MonitorUtilities.FilenameToImage("max_text_size");
        }

        /// <summary>
        /// Move the toolbar when you drag on it
        /// Collapse open drop downs when you move
        /// </summary>
        private void ToolbarItem_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only the left button starts tracking; other buttons leave any drag state untouched.
            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }
            // Positions are canvas coordinates, so nothing is tracked unless the toolbar's direct
            // parent is a Canvas.
            Canvas canvasParent = this.Parent as Canvas;
            if (canvasParent == null)
            {
                return;
            }

            _mouseDownPosOnCanvas = e.GetPosition(canvasParent);
            _mouseDownPosOnToolbar = e.GetPosition(this);
            _mouseDownOnToolbar = true;
            // Each new press starts out as a click; the item then captures the mouse so move and
            // up events keep reaching it even when the pointer leaves it.
            _hasMoved = false;

            (sender as UIElement).CaptureMouse();
        }

        private void ToolbarItem_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!_mouseDownOnToolbar)
            {
                return;
            }
            AnnotationViewModel viewModel = this.DataContext as AnnotationViewModel;
            Canvas canvasParent = this.Parent as Canvas;

            if (viewModel == null || canvasParent == null)
            {
                return;
            }

            _currentPosOnCanvas = e.GetPosition(canvasParent);
            Vector difference = _mouseDownPosOnCanvas - _currentPosOnCanvas;
            // Press at (100,50) and pointer at (103,54) gives length 5, which is not above 5, so
            // nothing happens; at (104,54) the length is about 5.66 and the drag begins.
            if (e.LeftButton == MouseButtonState.Pressed && difference.Length > _threshold)
            {

                // Dragging from a radio button does not move the toolbar; it only unchecks the
                // button and marks the gesture as moved so mouse-up will not check it again.
                if (sender is RadioButton)
                {
                    (sender as RadioButton).IsChecked = false;
                    _hasMoved = true;
                    return;
                }
                _currentPosOnToolbar = e.GetPosition(this);
                // New top-left is the canvas pointer minus the grab point: grabbed at (20,10),
                // pointer at (300,200) gives left 280 and top 190.
                double newLeft = Point.Subtract(_currentPosOnCanvas, _mouseDownPosOnToolbar).X;
                double newTop = Point.Subtract(_currentPosOnCanvas, _mouseDownPosOnToolbar).Y;

                // Horizontal clamp: a toolbar 200 wide on an 800-wide canvas asked to go to 650
                // stops at 600. Only the unclamped case collapses dropdowns and sets _hasMoved.
                if (newLeft < 0)
                {
                    viewModel.ToolbarLeft = 0;
                }
                else if (newLeft + this.ActualWidth > canvasParent.ActualWidth)
                {
                    viewModel.ToolbarLeft = canvasParent.ActualWidth - this.ActualWidth;
                }
                else
                {
                    viewModel.ToolbarLeft = newLeft;
                    this.CollapseAllDropDowns();
                    _hasMoved = true;
                }

                // Vertical clamp works the same way against the canvas height.
                if (newTop < 0)
                {
                    viewModel.ToolbarTop = 0;
                }
                else if (newTop + this.ActualHeight > canvasParent.ActualHeight)
                {
                    viewModel.ToolbarTop = canvasParent.ActualHeight - this.ActualHeight;

                }
                else
                {
                    viewModel.ToolbarTop = newTop;
                    this.CollapseAllDropDowns();
                    _hasMoved = true;
                }
            }
        }

        private void ToolbarItem_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }


            // Releases on anything that is not a Control end here without clearing the drag state.
            if (!(sender is Control))
            {
                return;
            }
            // Tracking ends on every left release from a Control, whether or not it turns out to
            // be a click.
            _mouseDownOnToolbar = false;
            if (sender is RadioButton)
            {
                RadioButton radioButton = sender as RadioButton;
                // A click without a drag on an already checked radio button collapses dropdowns;
                // on an unchecked one, the click position is stored before checking it so
                // ListBox_IsVisibleChanged works from this click's location.
                if (!_hasMoved)
                {
                    if (radioButton.IsChecked == true)
                    {
                        this.CollapseAllDropDowns();
                    }
                    else
                    {
                        if (this.Parent is Canvas)
                        {
                            Canvas canvasParent = this.Parent as Canvas;
                            _currentPosOnCanvas = e.GetPosition(canvasParent);
                            _currentPosOnToolbar = e.GetPosition(this);
                        }
                        radioButton.IsChecked = true;
                    }
                }
                radioButton.ReleaseMouseCapture();
            }
            else if (sender is Button)
            {
                Button button = sender as Button;
                // The command runs only for a click, not at the end of a drag, but dropdowns
                // collapse in both cases.
                if (button.Command != null && !_hasMoved)
                {
                    button.Command.Execute(button.CommandParameter);
                }
                this.CollapseAllDropDowns();
                button.ReleaseMouseCapture();
            }

            // Clears any mouse capture still held, including one taken by a Control that is
            // neither a RadioButton nor a Button.
            Mouse.Capture(null);
        }

        // If we click & drag on the toolbar, close the dropdown
        private void CollapseAllDropDowns()
        {
            // Dropdowns are collapsed by checking NoneExpandedManualExpander, and the view model's
            // Offset is reset to 0 at the same time.
            this.NoneExpandedManualExpander.IsChecked = true;
            if (this.DataContext is AnnotationViewModel)
            {
                //reset y-offset
                (this.DataContext as AnnotationViewModel).Offset = 0;
            }
        }

        /// <summary>
        /// Capturing the mouse on the list box item when the mouse button is pressed insures that we will get the mouse up event.
        /// Otherwise, the row that is moused up on might not be the same row that was moused down-ed in the case that there is a mouse event lost.
        /// 
        /// Marked handled so that the event doesn't utilize the default action which allows mouse capture on the list box, not the item.
        /// </summary>
        private void ListBoxItem_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            (sender as Control).CaptureMouse();
        }

        private void ListBoxItem_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Only a left release selects the item; any release collapses dropdowns and gives up
            // the capture taken on press.
            if (e.ChangedButton == MouseButton.Left)
            {
                ListBoxItem lbi = sender as ListBoxItem;
                lbi.IsSelected = true;
            }
            this.CollapseAllDropDowns();
            (sender as Control).ReleaseMouseCapture();
        }

        private void ListBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(sender is ListBox)
                || !(this.Parent is Canvas)
                || !(this.DataContext is AnnotationViewModel))
            {
                return;
            }
            ListBox expandingSubmenu = sender as ListBox;
            Canvas canvasParent = this.Parent as Canvas;
            AnnotationViewModel viewModel = this.DataContext as AnnotationViewModel;

            // Toolbar top on the canvas, taken from the last recorded pointer positions rather
            // than from the view model.
            double currMousePos = Point.Subtract(_currentPosOnCanvas, _currentPosOnToolbar).Y;
            double submenuHeight = expandingSubmenu.ActualHeight;
            double toolbarHeight = this.ActualHeight;
            double canvasHeight = canvasParent.ActualHeight;

            // The submenu opens above when it would overflow below and the toolbar's middle is in
            // the lower half: canvas 600, toolbar 40, submenu 200, top 450 gives 690 > 600 and 470
            // > 300, so Offset becomes -240.
            if (currMousePos + toolbarHeight + submenuHeight > canvasHeight && currMousePos + toolbarHeight / 2 > canvasHeight / 2)
            {
                // If there isn't room above, the toolbar is pushed down to exactly the submenu's
                // height, e.g. top 100 with a 200-high submenu becomes 200.
                if (submenuHeight > currMousePos)
                {
                    viewModel.ToolbarTop = submenuHeight;
                }
                viewModel.Offset = -(toolbarHeight + submenuHeight);

            }
            else
            {
                // Otherwise the submenu stays below, and on overflow the toolbar is raised so the
                // submenu's bottom meets the canvas: top 250, toolbar 40, submenu 400 on a 600
                // canvas gives ToolbarTop 160.
                if (currMousePos + toolbarHeight + submenuHeight > canvasHeight)
                {
                    viewModel.ToolbarTop = canvasHeight - (submenuHeight + toolbarHeight);
                }
                viewModel.Offset = 0;
            }
        }

        //ViewModel contains 'Move to corner' commands
        private void ToolbarUserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Unsubscribing from the previous view model stops it from still moving this toolbar
            // after the DataContext changes.
            AnnotationViewModel oldViewModel = e.OldValue as AnnotationViewModel;
            if (oldViewModel != null)
            {
                oldViewModel.MoveToCornerEvent -= this.ViewModel_MoveToCornerEvent;
            }
            AnnotationViewModel newViewModel = e.NewValue as AnnotationViewModel;
            if (newViewModel != null)
            {
                newViewModel.MoveToCornerEvent += this.ViewModel_MoveToCornerEvent;
            }
        }

        private void ViewModel_MoveToCornerEvent(bool left, bool top)
        {
            AnnotationViewModel viewModel = this.DataContext as AnnotationViewModel;
            Canvas canvasParent = this.Parent as Canvas;

            if (viewModel == null || canvasParent == null)
            {
                return;
            }

            // Measuring with unbounded space fills DesiredSize with the toolbar's natural size for
            // right and bottom placement, e.g. an 800-wide canvas and a 200-wide toolbar give left
            // 600.
            this.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            if (left)
            {
                viewModel.ToolbarLeft = 0;

            }
            else
            {
                viewModel.ToolbarLeft = canvasParent.ActualWidth - this.DesiredSize.Width;
            }
            if (top)
            {
                viewModel.ToolbarTop = 0;
            }
            else
            {
                viewModel.ToolbarTop = (canvasParent.ActualHeight - this.DesiredSize.Height);
            }
        }


        private void ToolbarUserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            AnnotationViewModel viewModel = this.DataContext as AnnotationViewModel;
            Canvas canvasParent = this.Parent as Canvas;
            if (viewModel == null || canvasParent == null)
            {
                return;
            }
            // After a resize only the right edge is re-clamped: growing from 200 to 260 wide at
            // left 580 on an 800 canvas moves it to 540.
            if (viewModel.ToolbarLeft + this.ActualWidth > canvasParent.ActualWidth)
            {
                viewModel.ToolbarLeft = canvasParent.ActualWidth - this.ActualWidth;
            }
        }

    }
}
