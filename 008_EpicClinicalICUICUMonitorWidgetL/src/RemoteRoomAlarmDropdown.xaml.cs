/*
 * Shows a remote room alarm in a popup under a toggle button and sends the popup's button clicks
 * to the RemoteRoomAlarmCardViewModel found in DataContext. Clicking the toggle opens the popup,
 * first starting an alarm if the card has none. It also hooks the main window so that a click
 * elsewhere, or the window losing activation, closes the popup again. While the popup is open, a
 * one-minute dispatcher timer refreshes the alarm's start-time text, and closing the popup stops
 * that timer. A custom measure callback lays out the message row from left to right and gives the
 * message text whatever width is left.
 */
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Interaction logic for RemoteRoomAlarmDropdown.xaml
    /// </summary>
    public partial class RemoteRoomAlarmDropdown : UserControl
    {
        /// <summary>
        /// Defines the maximum width of the popup. If less than the width of the button, then the button width is used.
        /// </summary>
        public static DependencyProperty PopupMaxWidthProperty = DependencyProperty.Register(
            "PopupMaxWidth",
            typeof(double),
            typeof(RemoteRoomAlarmDropdown),
            new PropertyMetadata(Double.PositiveInfinity)
        );

        /// <summary>
        /// Width setting determines the maximum width, which also determines the wrapping.
        /// </summary>
        public double PopupMaxWidth
        {
            get { return (double)GetValue(PopupMaxWidthProperty); }
            set { SetValue(PopupMaxWidthProperty, value); }
        }

        /// <summary>
        /// The theoretical target that the popup should be rendered relative to.
        /// </summary>
        public static readonly DependencyProperty PlacementTargetProperty = DependencyProperty.Register(
            "PlacementTarget",
            typeof(UIElement),
            typeof(RemoteRoomAlarmDropdown),
            new FrameworkPropertyMetadata(null)
        );

        /// <summary>
        /// The theoretical target that the popup should be rendered relative to.
        /// </summary>
        public UIElement PlacementTarget
        {
            get { return (UIElement)GetValue(PlacementTargetProperty); }
            set { SetValue(PlacementTargetProperty, value); }
        }

        /// <summary>
        /// Created in the constructor, started only by OpenDropdown and stopped only by
        /// CloseDropdown; as a DispatcherTimer it ticks on the UI thread, so it can touch the view
        /// model directly.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _UpdateStartedInstantTimer;

        public RemoteRoomAlarmDropdown()
        {
            InitializeComponent();

            _UpdateStartedInstantTimer = new System.Windows.Threading.DispatcherTimer();
            // One minute is how often the start-time text is refreshed while the popup is open.
            _UpdateStartedInstantTimer.Interval = TimeSpan.FromMinutes(1);
            _UpdateStartedInstantTimer.Tick += _UpdateStartedInstantTimer_Tick;
        }

        private void _UpdateStartedInstantTimer_Tick(object sender, EventArgs e)
        {
            var cardViewModel = DataContext as RemoteRoomAlarmCardViewModel;

            if (cardViewModel == null)
            {
                return;
            }

            // Ticks with no alarm do nothing, but the timer keeps running until CloseDropdown
            // stops it.
            if (!cardViewModel.HasAlarm)
            {
                return;
            }

            cardViewModel.RemoteRoomAlarm.UpdateStartTimeText();
        }

        /// <summary>
        /// Handles clicking the drop down button.
        /// </summary>
        private void _button_Click(object sender, RoutedEventArgs e)
        {
            if (_dropDown.IsOpen)
            {
                CloseDropdown();
            }
            else
            {
                // Both delegates are declared as null first so that each lambda can name itself
                // and the other one when it unsubscribes.
                MouseButtonEventHandler handler = null;
                EventHandler deactivatedHandler = null;
                handler = (s, ev) =>
                {
                    // PreviewMouseUp tunnels through the main window, so it sees every release;
                    // releases over the toggle button or the popup are ignored so that the
                    // button's own toggle logic or the popup's controls handle them.
                    if (!_button.IsMouseOver && !_dropDown.IsMouseOver)
                    {
                        Application.Current.MainWindow.PreviewMouseUp -= handler;
                        Application.Current.MainWindow.Deactivated -= deactivatedHandler;
                        CloseDropdown();
                    }
                };

                Application.Current.MainWindow.PreviewMouseUp += handler;

                // Both handlers remove both subscriptions, so whichever one fires first leaves
                // neither attached.
                deactivatedHandler = (s, ev) =>
                {
                    Application.Current.MainWindow.Deactivated -= deactivatedHandler;
                    Application.Current.MainWindow.PreviewMouseUp -= handler;
                    CloseDropdown();
                };

                Application.Current.MainWindow.Deactivated += deactivatedHandler;
                OpenDropdown();

            }

            // Marking the click handled keeps it from bubbling to parent elements.
            e.Handled = true;
        }

        /// <summary>
        /// Opens the dropdown
        /// </summary>
        private void OpenDropdown()
        {
            var cardViewModel = DataContext as RemoteRoomAlarmCardViewModel;
            
            if (cardViewModel == null)
            {
                return;
            }

            // If there is no alarm, then mock an alarm so 
            // that a preview can be shown
            if (!cardViewModel.HasAlarm)
            {
                // StartAlarm gives the card an alarm so the popup has something to show.
                cardViewModel.StartAlarm();
            }
            else
            {
                // this is used in the preview alarm scenario, where the alarm needs to be updated with current time
                cardViewModel.RemoteRoomAlarm.UpdateStartTimeText();
            }

            // HasAlarm is checked again because StartAlarm is not guaranteed to produce an alarm;
            // if there is still none, the popup stays closed but the timer below is started
            // anyway.
            if (cardViewModel.HasAlarm)
            {
                _dropDown.IsOpen = true;
            }

            if (!_UpdateStartedInstantTimer.IsEnabled)
            {
                _UpdateStartedInstantTimer.Start();
            }
        }

        /// <summary>
        /// Closes the dropdown
        /// </summary>
        private void CloseDropdown()
        {
            _dropDown.IsOpen = false;

            if (_UpdateStartedInstantTimer.IsEnabled)
            {
                _UpdateStartedInstantTimer.Stop();
            }
        }

        /// <summary>
        /// Returns one placement: x equals target width minus popup width, so the right edges line
        /// up, and y equals target height, so the popup sits just below. For example, a 200x40
        /// target and a 300-wide popup give (-100, 40).
        /// </summary>
        private CustomPopupPlacement[] PopupPlacer(Size popupSize, Size targetSize, Point offset)
        {
            return new[]
            {
                new CustomPopupPlacement(new Point(targetSize.Width - popupSize.Width, targetSize.Height), PopupPrimaryAxis.Vertical), //Popup below and keep RHS aligned
            };
        }

        private void ResolveButton_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            var cardViewModel = DataContext as RemoteRoomAlarmCardViewModel;

            if (cardViewModel == null)
            {
                return;
            }


            // The alarm is stopped before the popup closes, which also stops the refresh timer.
            cardViewModel?.StopAlarm();

            this.CloseDropdown();
        }

        private void MinimizeEventButton_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            var cardViewModel = DataContext as RemoteRoomAlarmCardViewModel;

            if (cardViewModel == null)
            {
                return;
            }

            // Minimizing only closes the popup; the alarm itself is left unchanged.
            this.CloseDropdown();
        }

        private void AudibleButton_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            var cardViewModel = DataContext as RemoteRoomAlarmCardViewModel;

            if (cardViewModel == null)
            {
                return;
            }

            // Passes the negation of the current IsAudible, so each click toggles the audible
            // state.
            cardViewModel.UpdateAudible(!cardViewModel.RemoteRoomAlarm.IsAudible);
        }

        private void DeleteButton_DraggableScrollViewerClick(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            var cardViewModel = DataContext as RemoteRoomAlarmCardViewModel;

            if (cardViewModel == null)
            {
                return;
            }

            // Cancels the alarm, then closes the popup and stops the timer, in the same way as
            // Resolve.
            cardViewModel?.CancelAlarm();

            this.CloseDropdown();
        }

        #region PopupMouseEnter

        /// <summary>
        /// Raised with the popup as sender whenever the mouse enters the popup, so host code can
        /// react to hovering.
        /// </summary>
        public event MouseEventHandler PopupMouseEnter;
        private void _dropDown_MouseEnter(object sender, MouseEventArgs e)
        {
            PopupMouseEnter?.Invoke(sender, e);
        }

        #endregion PopupMouseEnter

        private void _dropDown_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse-downs over the popup are marked handled so they stop there and go no further.
            if (_dropDown.IsMouseOver)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Measures the three children through their named fields rather than through
        /// panel.Children, so the count check below only guards the layout. The result width is the
        /// sum of the children's widths and the height is the largest child height. For example,
        /// with a 400 width, a 50-wide audible button and a 60-wide minimize button, the message
        /// gets 290; if the buttons overrun the width, the space passed on is clamped to 0.
        /// </summary>
        private Size AlarmMessagePanel_MeasureMe(Size constraint, Utilities.CustomSizingPanel panel)
        {
            double WidthUsed = 0;
            double HeightUsed = 0;

            // An infinite constraint is capped first so that the width left over for the message
            // is a finite number.
            constraint = Utilities.MonitorUtilities.CapInfiniteSize(constraint);

            if (panel.Children.Count != 3)
            {
                throw new Exception("Incorrect number of elements in the remote room alarm drop down");
            }

            this.audibleButton.Measure(constraint);
            WidthUsed += this.audibleButton.DesiredSize.Width;
            HeightUsed = Math.Max(HeightUsed, this.audibleButton.DesiredSize.Height);

            // The minimize button gets only the width the audible button left, never less than 0.
            this.MinimizeEventButton.Measure(new Size(Math.Max(0, constraint.Width - WidthUsed), constraint.Height));
            WidthUsed += this.MinimizeEventButton.DesiredSize.Width;
            HeightUsed = Math.Max(HeightUsed, this.MinimizeEventButton.DesiredSize.Height);

            // now measure the text block, giving it the remainder of the width
            double constraintWidth = constraint.Width - WidthUsed;
            constraintWidth = Math.Max(0, constraintWidth);
            this.alarmMessage.Measure(new Size(constraintWidth, constraint.Height));
            WidthUsed += this.alarmMessage.DesiredSize.Width;
            HeightUsed = Math.Max(HeightUsed, this.alarmMessage.DesiredSize.Height);

            return new Size(WidthUsed, HeightUsed);
        }

        private void _RemoteRoomAlarmRoot_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any change in visibility, whether showing or hiding, closes the popup and stops the
            // timer.
            this.CloseDropdown();
        }
    }
}
