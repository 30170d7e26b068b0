using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Drawing;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using Ellipse = System.Windows.Shapes.Ellipse;
using System.Windows.Automation;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    using static MonitorUtilities;

    public partial class CustomMessageBox : Window
    {
        /// <summary>
        /// -1 is returned when no option was chosen, matching AUTO_CLOSE_CONDITIONAL_REMAIN_OPEN.
        /// </summary>
        private int _selectedOption = -1;

        /// <summary>
        /// Win32 system menu access used to grey out the title-bar close.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu( IntPtr hWnd, bool bRevert );

        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem( IntPtr hMenu, uint uIDEnableItem, uint uEnable );

        /// <summary>
        /// These values are the Win32 constants for EnableMenuItem and the Close system command.
        /// </summary>
        private const uint MF_BYCOMMAND = 0x00000000;
        private const uint MF_GRAYED = 0x00000001;
        private const uint SC_CLOSE = 0xF060;

        private TimeSpan _autoCloseDuration;
        private Func<int> _autoCloseCondition;
        private MessageBoxOption _defaultUserOption; // Keep track of the default option when an argument can't be determined.
        private Stopwatch _openDuration;
        private DispatcherTimer _autoCloseTimer;

        /// <summary>
        /// Any negative result from AutoCloseCondition keeps the box open; this is the named value
        /// for that.
        /// </summary>
        public const int AUTO_CLOSE_CONDITIONAL_REMAIN_OPEN = -1;

        // Attempts to clear app-level custom message boxes that are temporarily hidden from the user
        public static void ClearHiddenMessageBoxes()
        {
            // When the box is the main window it was hidden rather than closed, so the loop is
            // skipped to leave the main window alone.
            if (Application.Current.MainWindow is CustomMessageBox) // An open message box will be hidden, not closed, in this case.
                return;

            // Closes every custom box still in the application's window list, hidden or not.
            foreach (object window in Application.Current.Windows) // Close any custom temporarily hidden
            {
                (window as CustomMessageBox)?.Close();
            }
        }

        public class CustomMessageBoxParameters
        {
            /// <summary>
            /// An empty prompt is rejected by ShowDialog.
            /// </summary>
            public string MessagePrompt = string.Empty;
            public string Caption = string.Empty;
            public MessageBoxImage Icon = MessageBoxImage.Asterisk;
            /// <summary>
            /// Zero means no timed close.
            /// </summary>
            public TimeSpan AutoCloseDuration = TimeSpan.Zero;
            /// <summary>
            /// Polled once per second; a value of 0 or more closes the box with that value as the
            /// result.
            /// </summary>
            public Func<int> AutoCloseCondition = null;

            /// <summary>
            /// Keyed by identifier, so each identifier appears once; display order follows the
            /// dictionary's value order.
            /// </summary>
            private Dictionary<int, MessageBoxOption> _userOptions = new Dictionary<int, MessageBoxOption>();
            private bool _defaultSet = false;

            // identifier cannot be less than 0 since they are reserved values.
            public void AddUserOption( int identifier, string label, bool defaultOption = false )
            {
                // Negative results are reserved for "no selection" and conditional remain-open.
                if (identifier < 0)
                    throw new ArgumentOutOfRangeException( "Negative identifier values are reserved for CustomMessageBox and cannot be set to a user option" );

                if (_userOptions.ContainsKey( identifier ))
                    throw new ArgumentException( "Option already added for this identifier" );
                // At most one default; a later default=true throws rather than replacing the
                // first.
                if (defaultOption && _defaultSet)
                    throw new ArgumentException( "A default option has already been provided for this CustomMessageBox" );

                _userOptions.Add( identifier, new MessageBoxOption()
                {
                    Identifier = identifier,
                    Label = label,
                    Default = defaultOption
                } );
                if (defaultOption)
                    _defaultSet = true;
            }

            internal List<MessageBoxOption> GetOptions()
            {
                return _userOptions.Values.ToList();
            }
        }

        public static int ShowDialog( CustomMessageBoxParameters args )
        {
            // Null args yields null options and falls into the argument exception.
            var userOptions = args?.GetOptions();
            if (userOptions == null || userOptions.Count < 1 || string.IsNullOrEmpty( args.MessagePrompt ))
            {
                throw new ArgumentException( "Invalid args for CustomMessageBox" );
            }

            CustomMessageBox theDialog = new CustomMessageBox();
            theDialog._viewModel.MessagePrompt = args.MessagePrompt;
            theDialog.Title = args.Caption;
            // The Icon enum is mapped to an image for the Image binding.
            theDialog._viewModel.Icon = ImageLookup.GetSystemIcon( args.Icon );

            // This should happen before setting the dialog result in event handlers
            // since this depends on the window being open.
            foreach (MessageBoxOption option in userOptions)
            {
                // The last default seen would win, though AddUserOption allows only one.
                theDialog._viewModel.UserOptions.Add( option );
                if (option.Default)
                    theDialog._defaultUserOption = option;
            }

            theDialog._autoCloseCondition = args.AutoCloseCondition;
            theDialog._autoCloseDuration = args.AutoCloseDuration;
            // Needs a window handle, which EnsureHandle creates before the window is shown.
            theDialog.DisableCloseButton();

            // Either a duration or a condition starts the one-second polling timer.
            if (args.AutoCloseDuration != TimeSpan.Zero || args.AutoCloseCondition != null)
            {
                theDialog.EnableTimer( args.AutoCloseDuration );
            }

            // Since we are a modal window, we need to use ShowDialog.
            theDialog.ShowDialog();

            // Read after the modal loop ends; -1 if closed without a selection and without a
            // default.
            return theDialog._selectedOption;
        }

        private CustomMessageBox()
        {
            InitializeComponent();

            // Esc is routed to Close since the title-bar close is greyed out.
            KeyBinding escsc = new KeyBinding( ApplicationCommands.Close, Key.Escape, ModifierKeys.None );
            InputBindings.Add( escsc );

            CommandBinding escExecute = new CommandBinding( ApplicationCommands.Close, EscapeKeyHandler );
            CommandBindings.Add( escExecute );
        }

        private void EscapeKeyHandler( object sender, ExecutedRoutedEventArgs e )
        {
            // Esc selects the default option, or -1 when there is none.
            _selectedOption = _defaultUserOption?.Identifier ?? -1;
            DisableTimer();
            CloseWindowSafe();
        }

        private void DisableCloseButton()
        {
            // bRevert false returns the window's own menu copy for editing.
            IntPtr systemMenuHandle = GetSystemMenu( new WindowInteropHelper(this).EnsureHandle(), false );
            if (systemMenuHandle == IntPtr.Zero)
                return;

            EnableMenuItem( systemMenuHandle, SC_CLOSE, MF_GRAYED );
        }

        private void EnableTimer( TimeSpan autoCloseDuration )
        {
            DisableTimer();
            // Elapsed time is measured from this start, not from when the window first renders.
            _openDuration = Stopwatch.StartNew();
            _autoCloseTimer = new DispatcherTimer();
            // One-second ticks, so a timed close can run up to about a second late.
            _autoCloseTimer.Interval = TimeSpan.FromSeconds( 1 );
            _autoCloseTimer.Tick += _autoCloseTimer_Tick;
            _autoCloseTimer.Start();
        }

        private void DisableTimer()
        {
            // Also called from every close path so no tick fires after the window closes.
            _openDuration?.Stop();
            _openDuration = null;

            if (_autoCloseTimer != null)
            {
                _autoCloseTimer.Stop();
                _autoCloseTimer.Tick -= _autoCloseTimer_Tick;
                _autoCloseTimer = null;
            }
        }

        private void _autoCloseTimer_Tick( object sender, EventArgs e )
        {
            // Check the conditional first
            if (_autoCloseCondition != null)
            {
                // Blocks dispatcher processing while the caller's condition runs, so input and
                // other dispatcher work wait; the condition must not itself need the dispatcher to
                // pump.
                using (var processingDisabled = Dispatcher.DisableProcessing()) // Disable any input to the window
                {
                    int conditionResult = _autoCloseCondition(); // Call the client's conditional
                    // The condition takes priority over the duration within the same tick.
                    if (conditionResult >= 0)
                    {
                        _selectedOption = conditionResult;
                        DisableTimer();
                        CloseWindowSafe();
                        return;
                    }
                } 
            }

            // Do the timer next afterwards
            if (_autoCloseDuration != TimeSpan.Zero && _openDuration.Elapsed > _autoCloseDuration)
            {
                _selectedOption = _defaultUserOption?.Identifier ?? -1;
                DisableTimer();
                CloseWindowSafe();
                return;
            }
        }

        private void UserOption_Click( object sender, RoutedEventArgs e )
        {
            // A click whose data context is not an option closes the box with the previous
            // selection, normally -1.
            var optionSender = (sender as Button)?.DataContext as MessageBoxOption;
            if (optionSender != null)
                _selectedOption = optionSender.Identifier;
            DisableTimer();
            CloseWindowSafe();
        }

        /// <summary>
        /// Closing the WPF main window can hang the app, so a main-window box is hidden and cleaned
        /// up by ClearHiddenMessageBoxes.
        /// </summary>
        private void CloseWindowSafe()
        {
            // Do safe closing for windows and main window.  Attempting to perform a close on the WPF main window can cause an application hang.
            if (this == Application.Current.MainWindow)
                Hide();
            else
                Close();
        }

        private Size UserOptionsPanel_MeasureMe( Size constraint, CustomSizingPanel panel )
        {
            // Padding the change in the parent will cause the window's layout to get cut off by enough size to represent the padding.
            if (panel.Children.Count != 1)
                throw new Exception( "Unexpected visual layout" );

            panel.Children[0].Measure( constraint );
            return panel.Children[0].DesiredSize;
        }

        private Size UserOptionsPanel_ArrangeMe( Size bounds, CustomSizingPanel panel )
        {
            if (panel.Children.Count != 1)
                throw new Exception( "Unexpected visual layout" );
            System.Windows.Rect rect = new System.Windows.Rect();
            // Right-aligns the options row inside the available width.
            rect.Location = new Point( bounds.Width - panel.Children[0].DesiredSize.Width, 0 );
            rect.Size = panel.Children[0].DesiredSize;

            panel.Children[0].Arrange( rect );
            return bounds;
        }

        private void Options_Loaded( object sender, RoutedEventArgs e )
        {
            // Set the default control focus for the message box if it has one.
            var hasDefault = (sender as Button)?.DataContext as MessageBoxOption;
            // Throws if the button's data context is not an option.
            if (hasDefault.Default)
            {
                (sender as Button).Focus();
            }
        }

        // Dynamically size the custom message box options, with fixed percentage sizing if it
        // can determine that no control uses more space than it should be allocated,
        // otherwise continue to perform dynamic sizing until all elements allocated.
        private Size ButtonsMeasure( Size constraint, CustomSizingPanel panel )
        {
            // Default logic if we don't have logic for how to handle these options.
            if (panel.Children.Count < 1)
            {
                // With no buttons the panel's own measure is used.
                return panel.DefaultMeasureOverride( constraint );
            }

            // WPF implementation guideline.  Don't use infinite sizing.  Cap to actual size constraints.
            constraint = CapInfiniteSize( constraint );

            double totalIdealWidth = 0;
            double maxHeight = 0;
            List<Size> allDesiredSizes = new List<Size>();
            List<UIElement> unSizedElements = new List<UIElement>();
            foreach (UIElement element in panel.Children)
            {
                element.Measure( constraint );
                allDesiredSizes.Add( element.DesiredSize );
                totalIdealWidth += element.DesiredSize.Width;
                unSizedElements.Add( element );
                maxHeight = Math.Max( maxHeight, element.DesiredSize.Height );
            }
            
            // if the measured size is not phenomenally (greater than the constraint), measure the width, and return that plus the max height we found.
            if (XLessThanOrEqualToY( totalIdealWidth, constraint.Width ))
            {
                // Call measure with updated size for every element to keep the WPF Architecture sane.
                foreach (UIElement element in panel.Children)
                {
                    element.Measure( element.DesiredSize );
                }
                return new Size(totalIdealWidth, maxHeight);
            }

            // distribute sizes until all elements are allocated
            var widthRemaining = constraint.Width;
            // Repeatedly fixes buttons that fit an equal share; each pass raises the share for the
            // rest. Example: 300 wide, buttons 50, 100, 200: share 100 fixes 50 and 100, leaving
            // 150 for the 200-wide one.
            while (DistributeIdealWidthToButtonsThatCanFit( panel.Children, unSizedElements, ref widthRemaining ) && unSizedElements.Count > 0)
            {
                // keep looping until either we don't have any more space to allocate children or we have gotten rid of all the children
            }

            // Now that we know the space that all of the contexts can use, we allocate evenly any remaining space proportionally.
            if (unSizedElements.Count == 0)
                return constraint;

            // Buttons too wide for any share split the rest evenly and may wrap or clip at that
            // width.
            var equalDivideWidth = widthRemaining / unSizedElements.Count;
            foreach (UIElement element in unSizedElements)
            {
                element.Measure( new Size( equalDivideWidth, constraint.Height ) );
                maxHeight = Math.Max( maxHeight, element.DesiredSize.Height );
            }

            // This is what WPF Expects.  It knows how to use the max height in a dynamic layout to build the desired size.
            return new Size( constraint.Width, maxHeight );
        }

        // A helper method to allow us to have the original elements in the list for future comparison, but 
        // to eventually remove the measured elements.  The change here can cause us to have n^2 performance
        // performance.  Finding the maximum amount for each criteria was considered, but we expect this
        // to be small enough we don't care.  We keep the original list of all buttons because layout
        // methodology is to call measure twice no matter what.
        private bool DistributeIdealWidthToButtonsThatCanFit( UIElementCollection allButtons, List<UIElement> unSizedButtons, ref double widthRemaining )
        {
            // Must not be called with an empty list; the caller's loop checks the count after each
            // call.
            var idealElementWidth = widthRemaining / unSizedButtons.Count;
            bool modified = false;

            foreach (UIElement element in allButtons)
            {
                // Walks all buttons in panel order so the removal during iteration acts on the
                // other list.
                if (unSizedButtons.Contains( element ))
                {
                    if (XLessThanOrEqualToY( element.DesiredSize.Width, idealElementWidth ))
                    {
                        // If the element fits in the size, then we need to do really nothing, because we won't increase the size of the button.
                        element.Measure( element.DesiredSize );
                        unSizedButtons.Remove( element );
                        // Width is removed immediately, so later buttons in the same pass still
                        // use the share computed at the start.
                        widthRemaining -= element.DesiredSize.Width;
                        modified = true;
                    }
                }
            }
            return modified;
        }

        // Arrange the layout left to right.
        // There are three things we care about.  This method guarantees that we fit within the grid's 
        // measurement (even though we lose one control space in the case that we are unable to determine a sane size).
        // this method guarantees that all controls get the size they measured in measure,
        // finally, we don't care how far the controls are spaced apart if there is extra space.
        private Size ButtonsArrange( Size bounds, CustomSizingPanel panel )
        {
            // Default behavior if custom behavior can't be addressed.
            if (panel.Children.Count < 1)
            {
                return panel.DefaultArrangeOverride( bounds );
            }

            bounds = CapInfiniteSize( bounds );

            // Arrange the controls, preserving their measured sizes.
            // Start with the right edge.  Arrange right to left so that our extra space is located on the left
            // of the overall message box layout.
            double prevX = bounds.Width;
            // Right to left so spare width ends up on the left; if the buttons overflow, the
            // leftmost get a negative X and are cut off.
            for (int i = panel.Children.Count - 1; i >= 0; --i)
            {
                UIElement element = panel.Children[i];
                prevX -= element.DesiredSize.Width;

                // Would pin from the top, we want to center to focus the eye better and look better.
                var centeredYPosition = (bounds.Height - element.DesiredSize.Height) / 2;
                panel.Children[i].Arrange( new System.Windows.Rect( prevX, centeredYPosition, element.DesiredSize.Width, element.DesiredSize.Height ) );
            }

            return bounds;
        }
    } // CustomMessageBox
} // Epic.Clinical.ICU.ICUMonitor.Utilities
