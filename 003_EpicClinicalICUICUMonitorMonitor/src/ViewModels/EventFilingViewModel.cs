/*
 * Builds the event-filing bar from AppShell.App.FileableEvents, with one
 * EventFilingButtonViewModel per event split between a visible row and an overflow "more" list. It
 * watches each button for CanCancel changes and recomputes MoreButtonsCanCancel from the overflow
 * list only. The view can then flag the overflow whenever a hidden button is still cancellable.
 * CleanUp cleans and empties both lists.
 */
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels
{
    public class EventFilingViewModel : ViewModelBase
    {
        /// <summary>
        /// The visible row holds up to this many buttons when nothing overflows. Once anything
        /// overflows, one fewer is shown (see the constructor).
        /// </summary>
        const int NUMBER_OF_DISPLAYED_EVENT_BUTTONS_ALLOWED = 2;

        private string _ScreenIdentifier;
        public string ScreenIdentifier
        {
            get { return _ScreenIdentifier; }
            set
            {
                _ScreenIdentifier = value;
                Notify("ScreenIdentifier");
            }
        }

        private bool _MoreButtonsCanCancel;
        public bool MoreButtonsCanCancel
        {
            get { return _MoreButtonsCanCancel; }
            set
            {
                // The assigned value is not stored. The setter always recomputes the flag from the
                // overflow buttons, so assigning any value works as a refresh.
                _MoreButtonsCanCancel = CheckMoreButtonsCancel();
                Notify("MoreButtonsCanCancel");
            }
        }

        public Visibility MoreEventsButtonVisibility
        {
            get
            {
                // Visible as soon as at least one button sits in the overflow list.
                if (MoreEventsButtons.Count > 0) { return Visibility.Visible; }
                return Visibility.Collapsed;
            }
        }

        private ObservableCollection<EventFilingButtonViewModel> _DisplayedEventButtons;
        public ObservableCollection<EventFilingButtonViewModel> DisplayedEventButtons
        {
            get { return _DisplayedEventButtons; }
            set
            {
                _DisplayedEventButtons = value;
                Notify("DisplayedEventButtons");
            }
        }

        private ObservableCollection<EventFilingButtonViewModel> _MoreEventsButtons;
        public ObservableCollection<EventFilingButtonViewModel> MoreEventsButtons
        {
            get { return _MoreEventsButtons; }
            set
            {
                _MoreEventsButtons = value;
                Notify("MoreEventsButtons");
            }
        }

        public EventFilingViewModel()
        {
            DisplayedEventButtons = new ObservableCollection<EventFilingButtonViewModel>();
            MoreEventsButtons = new ObservableCollection<EventFilingButtonViewModel>();

            // A null or empty event list leaves both collections empty and skips the visibility
            // notice below.
            if (AppShell.App.FileableEvents == null || AppShell.App.FileableEvents.Length == 0)
            {
                return;
            }

            int i = 0;
            foreach (FileEventObject eventObj in AppShell.App.FileableEvents)
            {
                EventFilingButtonViewModel vm = new EventFilingButtonViewModel(eventObj);
                // Every button is watched, because a button first placed in the visible row can be
                // moved into the overflow list below.
                vm.PropertyChanged += MoreButton_PropertyChanged;
                // Indexes 0 and 1 go to the visible row and the rest go to the overflow list.
                if (i >= NUMBER_OF_DISPLAYED_EVENT_BUTTONS_ALLOWED)
                {
                    MoreEventsButtons.Add(vm);
                }
                else { DisplayedEventButtons.Add(vm); }
                i++;
            }

            // If there are More buttons, move the last displayed button to the front of the More buttons
            if (MoreEventsButtons.Count > 0)
            {
                // With overflow, the last visible button moves to the front of the overflow list.
                // With four events e0..e3, the loop gives visible [e0, e1] and more [e2, e3];
                // after this move, visible is [e0] and more is [e1, e2, e3]. With exactly two
                // events nothing overflows, so both stay visible.
                MoreEventsButtons.Insert(0, DisplayedEventButtons[DisplayedEventButtons.Count - 1]);
                DisplayedEventButtons.RemoveAt(DisplayedEventButtons.Count - 1);
            }



            // The collections were filled directly, so visibility is announced once here after the
            // split.
            Notify("MoreEventsButtonVisibility");
        }

        private void MoreButton_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes on a button are ignored here.
            if (e.PropertyName == "CanCancel")
            {
                MoreButtonsCanCancel = CheckMoreButtonsCancel();
            }
        }

        // Checks if any of the buttons in MoreEventsButton collection can be canceled
        private bool CheckMoreButtonsCancel()
        {
            // Returns true at the first overflow button with CanCancel set, and false for an empty
            // list.
            foreach (var moreEventButton in MoreEventsButtons)
            {
                if (moreEventButton.CanCancel)
                {
                    return true;
                }
            }

            return false;
        }

        public override void CleanUp()
        {
            // Each button's CleanUp detaches its timer handler before the lists are emptied.
            foreach (var ebvm in DisplayedEventButtons)
            {
                ebvm.CleanUp();
            }
            DisplayedEventButtons.Clear();

            foreach (var ebvm in MoreEventsButtons)
            {
                ebvm.CleanUp();
            }
            MoreEventsButtons.Clear();
        }
    }
}
