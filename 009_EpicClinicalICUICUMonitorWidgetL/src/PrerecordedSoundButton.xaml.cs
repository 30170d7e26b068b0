/*
 * Lets the user pick a prerecorded sound from the view model's list and raises SoundChosen with
 * the chosen entry. With exactly one entry, a click raises it directly; otherwise the click
 * toggles a popup list. While the popup is open, handlers on the main window close it when the
 * mouse is released outside both button and popup, or when the window deactivates. Choosing an
 * item raises the event and closes the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Interaction logic for PrerecordedSoundButton.xaml
    /// </summary>
    public partial class PrerecordedSoundButton : UserControl
    {
        /// <summary>
        /// Maximum height of pre-recorded sound chooser popup.
        /// </summary>
        public double PopupMaxHeight { 
            get { return (double)this.GetValue(PopupMaxHeightProperty); }
            set { this.SetValue(PopupMaxHeightProperty, value); }
        }
        /// <summary>
        /// The default of positive infinity leaves the popup height unbounded until a value is set.
        /// </summary>
        public static DependencyProperty PopupMaxHeightProperty = DependencyProperty.Register("PopupMaxHeight", typeof(double), typeof(PrerecordedSoundButton), new PropertyMetadata(double.PositiveInfinity));

        /// <summary>
        /// This is null when the DataContext is anything other than a VideoHostControlViewModel,
        /// and then clicks do nothing.
        /// </summary>
        private VideoHostControlViewModel ViewModel { get { return DataContext as VideoHostControlViewModel; } }

        public event Action<PrerecordedSoundEntry> SoundChosen;

        public PrerecordedSoundButton()
        {
            this.InitializeComponent();
        }

        private void PrerecordedSoundButton_ClickedHandler(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null || ViewModel.PrerecordedSounds == null)
                return;

            // A single entry needs no choice, so it is raised at once and no popup opens.
            if(ViewModel.PrerecordedSounds.Count == 1)
            {
                this.SoundChosen?.Invoke(ViewModel.PrerecordedSounds[0]);
                return;
            }

            // A second click on the button while the popup is open closes it, and marking the
            // click handled stops it going further.
            if(_dropDown.IsOpen)
            {
                CloseDropdown();
                e.Handled = true;
                return;
            }

            // Both handlers are declared as null first so that each lambda can refer to the other
            // and remove both.
            MouseButtonEventHandler dismissPopup = null;
            EventHandler dismissPopupOnDeactivated = null;

            dismissPopup = (s, ev) => {
                // A mouse-up inside the button or the popup is ignored, so clicking an item isn't
                // taken as a dismissal.
                if(!SoundButton.IsMouseOver && !_dropDown.IsMouseOver)
                {
                    Application.Current.MainWindow.PreviewMouseUp -= dismissPopup;
                    Application.Current.MainWindow.Deactivated -= dismissPopupOnDeactivated;
                    CloseDropdown();
                }
            };
            Application.Current.MainWindow.PreviewMouseUp += dismissPopup;

            // Switching away from the main window closes the popup and detaches both handlers.
            dismissPopupOnDeactivated = (s, ev) => {
                Application.Current.MainWindow.Deactivated -= dismissPopupOnDeactivated;
                Application.Current.MainWindow.PreviewMouseUp -= dismissPopup;
                CloseDropdown();
            };
            Application.Current.MainWindow.Deactivated += dismissPopupOnDeactivated;

            OpenDropdown();
            e.Handled = true;
        }

        private void OpenDropdown()
        {
            _dropDown.IsOpen = true;
        }

        private void CloseDropdown()
        {
            _dropDown.IsOpen = false;
        }

        private void _itemClicked(object sender, RoutedEventArgs e)
        {
            var element = sender as FrameworkElement;

            if (element == null)
                return;

            // Each item's DataContext is expected to be its PrerecordedSoundEntry, and any other
            // sender is ignored.
            var entry = element.DataContext as PrerecordedSoundEntry;

            if (entry == null)
                return;

            this.SoundChosen?.Invoke(entry);

            CloseDropdown();
        }
    }
}
