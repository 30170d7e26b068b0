using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Media;
namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels
{
    /// <summary>
    /// <see cref="ContentFrameViewModel"/> is the ViewModel used in the MVVM pattern for
    /// the <see cref="ContentFrame"/> UserControl. <br /><br />
    /// A <see cref="ContentFrameViewModel"/> is the <strong><em>DataContext</em></strong> for the <see cref="ContentFrame"/> View. <br />
    /// This ViewModel is initialized with its data directly from its <strong><em>Model</em></strong> class: <see cref="IContentFrameContent"/>. <br />
    /// Changed in the ViewModel will <strong><em>notify</em></strong> the its View to update accordingly. <br /><br />
    /// 
    /// This ViewModel contains all the data for the Frame and a revolving area that is determined
    /// by an <see cref="IContentFrameContent"/>.
    /// </summary>
    public class ContentFrameViewModel : ViewModelBase
    {
        #region Private fields

        /// <summary>
        /// One frozen-free shared brush is reused by every instance as the non-pressed overlay; it
        /// is handed back from FrameOverlayFillColor so no new brush is built per read.
        /// </summary>
        private static SolidColorBrush _transparent = new SolidColorBrush(Colors.Transparent);

        #endregion

        #region DependencyProperties

        /// <summary>
        /// The Register for <see cref="ShowHeader"/>
        /// </summary>
        private static readonly DependencyProperty ShowHeaderProperty =
            DependencyProperty.Register("ShowHeader", typeof(bool), typeof(ContentFrameViewModel),
            new PropertyMetadata(true, new PropertyChangedCallback(UpdateHeaderVisibility)));

        /// <summary>
        /// The Register for <see cref="IsHeaderPressed"/>
        /// </summary>
        private static readonly DependencyProperty IsHeaderPressedProperty =
            DependencyProperty.Register("IsHeaderPressed", typeof(bool), typeof(ContentFrameViewModel),
            new PropertyMetadata(false));

        /// <summary>
        /// The Register for <see cref="ChangeHeaderBackgroundOnPress"/>
        /// </summary>
        private static readonly DependencyProperty ChangeHeaderBackgroundOnPressProperty =
            DependencyProperty.Register("ChangeHeaderBackgroundOnPress", typeof(bool), typeof(ContentFrameViewModel),
            new PropertyMetadata(false, new PropertyChangedCallback(UpdateFrameInteractiveIcon)));

        /// <summary>
        /// The Register for <see cref="IsFramePressed"/>
        /// </summary>
        private static readonly DependencyProperty IsFramePressedProperty =
            DependencyProperty.Register("IsFramePressed", typeof(bool), typeof(ContentFrameViewModel),
            new PropertyMetadata(false, new PropertyChangedCallback(UpdateFrameOverlayColor)));

        /// <summary>
        /// The Register for <see cref="ChangeFrameBackgroundOnPress"/>
        /// </summary>
        private static readonly DependencyProperty ChangeFrameBackgroundOnPressProperty =
            DependencyProperty.Register("ChangeFrameBackgroundOnPress", typeof(bool), typeof(ContentFrameViewModel),
            new PropertyMetadata(false, new PropertyChangedCallback(UpdateFrameOverlayColor)));

        /// <summary>
        /// The Register for <see cref="ContentFrameContent"/>
        /// </summary>
        public static readonly DependencyProperty ContentFrameContentProperty =
            DependencyProperty.Register(nameof(ContentFrameContent), typeof(IContentFrameContent), typeof(ContentFrameViewModel),
            new PropertyMetadata(null, new PropertyChangedCallback(ContentFrameContentPropertyChanged)));

        /// <summary>
        /// The Register for <see cref="HighlightHeader"/>
        /// </summary>
        private static readonly DependencyProperty HighlightHeaderProperty =
            DependencyProperty.Register(nameof(HighlightHeader), typeof(bool), typeof(ContentFrameViewModel),
            new PropertyMetadata(false, new PropertyChangedCallback(UpdateHighlightHeader)));

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets and sets the <see cref="IContentFrameContent"/> containing all data needed for this Frame and revolving area.
        /// </summary>
        public IContentFrameContent ContentFrameContent
        {
            get
            {
                // Reads the dependency property so WPF bindings and
                // ContentFrameContentPropertyChanged both see the same value; setting it through
                // SetValue is what fires the listener swap.
                return (IContentFrameContent)GetValue(ContentFrameContentProperty);
            }
            set
            {
                SetValue(ContentFrameContentProperty, value);
            }
        }

        private ObservableCollection<ArrangementViewModel> _ContentArrangements;
        /// <summary>
        /// A collection of <see cref="ArrangementViewModel"/>s as defined by the data in <see cref="IContentFrameContent.ContentArrangements"/>.
        /// </summary>
        public ObservableCollection<ArrangementViewModel> ContentArrangements
        {
            // Can be null after CleanUp, so readers such as ArrangementsVisibility must not run
            // after that point.
            get => _ContentArrangements;
            set
            {
                // If updating to a new collection of ArrangementVM
                if (_ContentArrangements != value)
                {
                    // Unsubscribe and clear the previous collection
                    if (_ContentArrangements != null)
                    {
                        // The old collection is unsubscribed before it is cleared so the Clear
                        // does not raise a notification into this view model.
                        _ContentArrangements.CollectionChanged -= ContentArrangements_CollectionChanged;
                        // Clearing the outgoing collection empties it for anyone else still
                        // holding a reference to it.
                        _ContentArrangements.Clear();
                    }

                    // Set the new collection
                    _ContentArrangements = value;

                    // Subscribe to changes to the new collection
                    if (_ContentArrangements != null)
                    {
                        _ContentArrangements.CollectionChanged += ContentArrangements_CollectionChanged;
                    }
                }

                // Both notifications fire even when the same collection is assigned again, so
                // reassigning forces the dots to refresh.
                Notify(nameof(ContentArrangements));
                Notify(nameof(ArrangementsVisibility));
            }
        }

        private ObservableCollection<ActionIconButtonViewModel> _ContentFrameActions;
        /// <summary>
        /// A collection of <see cref="ActionIconButtonViewModel"/>s as added by the <br />
        /// <see cref="AddNewActionIcon"/> and <see cref="RemoveActionIcon"/> functions.
        /// </summary>
        public ObservableCollection<ActionIconButtonViewModel> ContentFrameActions
        {
            get => _ContentFrameActions;
            set
            {
                // If updating to a new collection of ActionIconButtonVM
                if (_ContentFrameActions != value)
                {
                    // Unsubscribe and clear the previous collection
                    if (_ContentFrameActions != null)
                    {
                        // Unsubscribe first so clearing the old action list does not notify this
                        // view model.
                        _ContentFrameActions.CollectionChanged -= ContentFrameActions_CollectionChanged;
                        _ContentFrameActions.Clear();
                    }

                    // Set the new collection
                    _ContentFrameActions = value;

                    // Subscribe to changes to the new collection
                    if (_ContentFrameActions != null)
                    {
                        _ContentFrameActions.CollectionChanged += ContentFrameActions_CollectionChanged;
                    }
                }

                // Raised on every set, including when the value is unchanged.
                Notify(nameof(ContentFrameActions));
            }
        }

        /// <summary>
        /// A collection of <see cref="ActionIconButtonViewModel"/>s as added by the
        /// <see cref="IContentFrameContent"/>'s ContentActionIcons collection.
        /// </summary>
        public ReadOnlyObservableCollection<ActionIconButtonViewModel> ContentFrameContentActions
        {
            get
            {
                if (ContentFrameContent != null)
                {
                    // Handed straight through from the content; its changes arrive through
                    // ContentActionIcons_CollectionChanged or the "ContentActionIcons" property
                    // name.
                    return ContentFrameContent.ContentActionIcons;
                }
                return null;
            }
        }

        private bool _ShowSafeContent = false;
        /// <summary>
        /// Tells whether or not this Content frame should show the Safe Content or not
        /// </summary>
        /// <seealso cref="ShowSafeContent"/> where the Binding to the Model should be
        public bool ShowSafeContent
        {
            get => _ShowSafeContent;
            set
            {
                // No equality check, so every assignment raises all three notifications.
                _ShowSafeContent = value;
                Notify(nameof(ShowSafeContent));
                Notify(nameof(ContentVisibility)); // For the visibility of the content
                Notify(nameof(SafeContentVisibility)); // For the visibility of the SafeContent
            }
        }

        /// <summary>
        /// Gets or sets whether this content frame should highlight its header to stand out more.
        /// </summary>
        public bool HighlightHeader
        {
            get
            {
                return (bool)GetValue(HighlightHeaderProperty);
            }
            set
            {
                SetValue(HighlightHeaderProperty, value);
            }
        }
        /// <summary>
        /// Static function to call the FrameOverlayFillColor notify action. <br />
        /// So when the source of this object (<paramref name="sender"/>) changes <br />
        /// the binding doesn't have to be updated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void UpdateHighlightHeader(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as ContentFrameViewModel).Notify(nameof(FrameOverlayFillColor));
        }

        private bool _ShowHeaderIcon = true;
        /// <summary>
        /// Gets or sets whether the header icon of a content frame should be visible
        /// </summary>
        public bool ShowHeaderIcon
        {
            get => _ShowHeaderIcon;
            set
            {
                _ShowHeaderIcon = value;
                Notify(nameof(ShowHeaderIcon));
            }
        }

        private bool _tabbedMode = false;
        /// <summary>
        /// True if this content is in tabbed mode, false otherwise.
        /// </summary>
        public bool TabbedMode
        {

            get => _tabbedMode;
            set
            {
                _tabbedMode = value;
                Notify(nameof(TabbedMode));
            }
        }

        /// <summary>
        /// Returns whether or not the Frame content has been flagged to block frame interactions.
        /// </summary>
        public bool BlockFrameInteraction
        {
            get
            {
                if (ContentFrameContent == null)
                {
                    // With no content the frame counts as blocked, which hides the interaction
                    // icon and keeps the pressed overlay transparent.
                    return true;
                }
                return ContentFrameContent.BlockFrameInteraction;
            }
        }

        /// <summary>
        /// The visibility of the interactive icon. <br />
        /// True if the <see cref="ChangeHeaderBackgroundOnPress"/> has yielded a visible result, <br />
        /// always false if <see cref="ChangeHeaderBackgroundOnPress"/> is false.
        /// </summary>
        /// <seealso cref="FrameInteractionIconVisibility"/> where bound to this Model.
        public Visibility FrameInteractionIconVisibility
        {
            get
            {
                // Shown only when header press feedback is on and the content does not block
                // interaction.
                if ((bool)GetValue(ChangeHeaderBackgroundOnPressProperty) &&
                    !BlockFrameInteraction)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;

            }
        }

        /// <summary>
        /// The Color to be shown over the Frame. <br />
        /// Transparent if either <see cref="ChangeHeaderBackgroundOnPress"/> or <see cref="IsFramePressed"/> is false, <br />
        /// else a transparent colored Brush.
        /// </summary>
        /// <seealso cref="FrameOverlayFillColor"/> where bound to this Model.
        public SolidColorBrush FrameOverlayFillColor
        {
            get
            {
                // All four conditions must hold: frame pressed, press feedback on, header not
                // highlighted and interaction not blocked; otherwise the shared transparent brush
                // is returned.
                if ((bool)GetValue(IsFramePressedProperty) &&
                    (bool)GetValue(ChangeFrameBackgroundOnPressProperty) &&
                    !HighlightHeader &&
                    !BlockFrameInteraction)
                {
                    // The brush is looked up in the application resources on each read, so the key
                    // "AnnotationPressedBrush" must exist there or the lookup throws.
                    return (SolidColorBrush)WidgetLibrary.LayoutControls.AppShell.App.FindResource("AnnotationPressedBrush");
                }
                return _transparent;
            }
        }

        /// <see cref="EllipsisToolTip"/> where bound to this Model. <br />
        /// Returns the value of EllipsisToolTip in <see cref="MonitorView.Properties.Resources"/><br />
        /// as long as the <see cref="WidgetLibrary.LayoutControls.AppShell"/> does not have <br />
        /// <see cref="TouchEnabledApplication.IsTouchEnabled"/> enabled.
        public string EllipsisToolTip
        {
            get
            {
                // Touch-enabled shells get an empty tooltip, since tooltips rely on hover.
                return !WidgetLibrary.LayoutControls.AppShell.App.IsTouchEnabled ? Resources.EllipsisToolTip : string.Empty;
            }
        }

        /// <summary>
        /// The visibility of the Ellipsis shown in the Title bar of a <see cref="ContentFrame"/>. <br />
        /// False if there is no <see cref="ContentFrameContent"/>, <br />
        /// Returns a <see cref="Visibility"/> value based on if <see cref="IContentFrameContent.ShowEllipsis"/> <br />
        /// and <see cref="IContentFrameContent.UseEllipsis"/> are true or false.
        /// </summary>
        /// <seealso cref="EllipsisVisibility"/> where bound to this Model.
        public Visibility EllipsisVisibility
        {
            get
            {
                // Collapsed takes no space; Hidden below keeps the ellipsis space reserved when
                // the content uses an ellipsis but is not currently showing it.
                if (ContentFrameContent == null || !ContentFrameContent.UseEllipsis)
                {
                    return Visibility.Collapsed;
                }
                if (ContentFrameContent.ShowEllipsis)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
        }

        /// <see cref="HeaderTitle"/> where bound to this Model. <br />
        /// Returns <see cref="string.Empty"/> if there is no <see cref="ContentFrameContent"/>, <br />
        /// else it returns what the <see cref="ContentFrameContent"/>'s <see cref="IContentFrameContent.HeaderTitle"/>
        /// returns.
        public string HeaderTitle
        {
            get
            {
                if (ContentFrameContent == null)
                {
                    return string.Empty;
                }
                // May return null from the content; HasTitle treats null and empty alike.
                return ContentFrameContent.HeaderTitle;
            }
        }

        /// <summary>
        /// See <see cref="HasTitle"/> where bound to this Model. <br />
        /// Returns whether or not this Frame is supposed to display a header.
        /// </summary>
        public bool HasTitle => HeaderTitle == null || HeaderTitle.Length == 0 ? false : true;

        /// <see cref="HeaderVisibility"/> where bound to this Model. <br />
        /// Returns a <see cref="Visibility"/> value based on if <see cref="ShowHeader"/> is true or false.
        public Visibility HeaderVisibility
        {
            get
            {
                if ((bool)GetValue(ShowHeaderProperty))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <see cref="ArrangementsVisibility"/> where bound to this Model. <br />
        /// Returns a <see cref="Visibility"/> value based on if <see cref="ContentArrangements"/> has multiple
        /// <see cref="ArrangementViewModel"/>s or not? <br /> where visible is multiple, else collapsed.
        public Visibility ArrangementsVisibility
        {
            get
            {
                // We should only have dot's when we have many ContentArrangements
                if (ContentArrangements.Count > 1)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// <see cref="ContentVisibility"/> where bound to this Model. <br />
        /// Returns a <see cref="Visibility"/> value based on if <see cref="ShowSafeContent"/> is true <br />
        /// and if <see cref="ContentFrameContent"/> has a <see cref="IContentFrameContent.TransitionSafeContent"/> <br />
        /// Collapsed if both is true. Else Visible
        /// </summary>
        public Visibility ContentVisibility
        {
            get
            {
                // Safe content replaces the normal content only when it is requested and the
                // content actually supplies it; otherwise the normal content stays visible.
                if (ShowSafeContent && ContentFrameContent != null && ContentFrameContent.TransitionSafeContent != null)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// See <see cref="SafeContentVisibility"/> where bound to this Model. <br />
        /// Returns a <see cref="Visibility"/> value based on if <see cref="ShowSafeContent"/> is true <br />
        /// and if <see cref="ContentFrameContent"/> has a <see cref="IContentFrameContent.TransitionSafeContent"/> <br />
        /// Visible if both is true. Else Collapsed
        /// </summary>
        public Visibility SafeContentVisibility
        {
            get
            {
                if (ShowSafeContent && ContentFrameContent != null && ContentFrameContent.TransitionSafeContent != null)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// See <see cref="ContentFrameSafeContent"/> where bound to this Model. <br />
        /// Returns <see cref="null"/> if <see cref="ContentFrameContent"/> is null, <br />
        /// else return whatever <see cref="IContentFrameContent.TransitionSafeContent"/> returns.
        /// </summary>
        public UIElement ContentFrameSafeContent
        {
            get
            {
                if (ContentFrameContent == null)
                {
                    return null;
                }
                return ContentFrameContent.TransitionSafeContent;
            }
        }

        /// <summary>
        /// <see cref="ContentFrameContent"/>'s <see cref="IContentFrameContent.FrameVisibility"/> in its <b>FrameVisibility</b> binding. <br />
        /// Collapsed if there is no <see cref="ContentFrameContent"/>.
        /// </summary>
        private Visibility _FrameVisibility;
        public Visibility FrameVisibility
        {
            get
            {
                // The stored value is ignored while there is no content, so a frame without
                // content is always collapsed.
                if (ContentFrameContent == null)
                {
                    return Visibility.Collapsed;
                }
                return _FrameVisibility;
            }
            set
            {
                _FrameVisibility = value;
                Notify(nameof(FrameVisibility));
            }
        }

        /// <summary>
        /// <see cref="ArrangementIsAnimating"/>'s binding informed by <see cref="IContentFrameContent.ArrangementIsAnimating"/>. <br />
        /// False if no <see cref="ContentFrameContent"/> exists. Else returns its animating value directly.
        /// </summary>
        public bool ArrangementIsAnimating
        {
            get
            {
                if (ContentFrameContent == null)
                {
                    return false;
                }
                return ContentFrameContent.ArrangementIsAnimating;
            }
        }

        /// <summary>
        /// <see cref="FrameColor"/>'s binding informed by values in <see cref="WidgetColors.GetColorName(string)"/>. <br />
        /// Sends <see cref="string.Empty"/> if there is no <see cref="ContentFrameContent"/>. Else returns its name.
        /// </summary>
        public string FrameColor
        {
            get
            {
                // If we don't have content, no color or background should be displayed
                if (ContentFrameContent == null)
                    return "";
                // GetColorName maps a code such as "50" to "BLUE", passes a known name through,
                // and returns empty for anything unknown.
                return WidgetColors.GetColorName(ContentFrameContent.FrameColor);
            }
        }

        /// <summary>
        /// <see cref="HasFrameColor"/> where bound to this Model. <br />
        /// Returns a <see cref="bool"/> based on if <see cref="FrameColor"/> is empty/null or not.
        /// </summary>
        public bool HasFrameColor => string.IsNullOrEmpty(FrameColor) || !WidgetColors.IsValidColor(FrameColor) ? false : true;

        /// <summary>
        /// Returns whether or not there is a water mark, or title to display.
        /// </summary>
        public bool DisplayTitleHeader => !HasWaterMark && !HasTitle ? false : true;

        /// <summary>
        /// Returns whether or not the <see cref="WaterMark"/> has been set to "BLANK".
        /// </summary>
        public virtual bool HasWaterMark => WaterMark.ToUpper().Equals("BLANK") ? false : true;

        /// <summary>
        /// <see cref="WaterMark"/>'s binding informed by <see cref="IContentFrameContent.WaterMark"/>. <br />
        /// Sends <see cref="string.Empty"/> if there is no <see cref="ContentFrameContent"/>. <br />
        /// Returns "HeaderIcon.png" if <see cref="IContentFrameContent.WaterMark"/> doesn't exist. <br />
        /// Else returns what <see cref="IContentFrameContent.WaterMark"/> returns.
        /// </summary>
        public string WaterMark
        {
            get
            {
                if (ContentFrameContent == null)
                {
                    return "";
                }
                // A missing watermark falls back to the default header icon, so HasWaterMark is
                // true for any content that does not say "BLANK".
                if (string.IsNullOrEmpty(ContentFrameContent.WaterMark))
                {
                    return "headerIcon.png";
                }
                return ContentFrameContent.WaterMark;

            }
        }

        /// <summary>
        /// Gets or sets whether this content frame should display an alarm for a patient in a remote room.
        /// </summary>
        public bool ShowRemoteRoomAlarm
        {
            get
            {
                if (ContentFrameContent == null)
                {
                    return false;
                }
                return ContentFrameContent.ShowRemoteRoomAlarm;
            }
        }

        /// <summary>
        /// Gets or sets the remote room alarm.
        /// </summary>
        public object RemoteRoomAlarm
        {
            get
            {
                if (ContentFrameContent == null)
                {
                    return null;
                }
                return ContentFrameContent.RemoteRoomAlarm;
            }
        }

        #endregion

        #region PropertyChanged listeners

        /// <summary>
        /// Used to pass along specific changes from the IContentFrameContent that need to be
        /// forwarded to the UI. Not all changes from such model need to be forwarded so this secondary
        /// check is needed.
        /// </summary>
        /// <param name="sender">The sender of the changed property</param>
        /// <param name="e">The event arguments that describe the change</param>
        private void ContentFrameContent_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ShowEllipsis":
                case "UseEllipsis":
                    Notify(nameof(EllipsisVisibility));
                    break;
                // These cases rely on the view model's property names matching the content's
                // property names through nameof; renaming a view model property silently stops
                // forwarding.
                case nameof(FrameColor):
                    Notify(nameof(FrameColor));
                    Notify(nameof(HasFrameColor));
                    break;
                case nameof(HeaderTitle):
                    Notify(nameof(HeaderTitle));
                    Notify(nameof(HasTitle));
                    Notify(nameof(DisplayTitleHeader));
                    break;
                case nameof(ArrangementIsAnimating):
                    // Forwards the same property name, so ArrangementIsAnimating must keep
                    // identical names on both sides.
                    Notify(e.PropertyName);
                    break;
                case nameof(BlockFrameInteraction):
                    Notify(nameof(BlockFrameInteraction));
                    Notify(nameof(FrameInteractionIconVisibility));
                    Notify(nameof(FrameOverlayFillColor));
                    break;
                case "TransitionSafeContent":
                    Notify(nameof(ContentFrameSafeContent));
                    break;
                case "View":
                    // A new view means the content rebuilt its arrangements, so the dot view
                    // models are rebuilt from scratch.
                    DetermineContentArrangements();
                    break;
                case "ContentActionIcons":
                    Notify(nameof(ContentFrameContentActions));
                    break;
                case nameof(WaterMark):
                    Notify(nameof(WaterMark));
                    Notify(nameof(HasWaterMark));
                    Notify(nameof(DisplayTitleHeader));
                    break;
                case nameof(RemoteRoomAlarm):
                    Notify(nameof(RemoteRoomAlarm));
                    break;
                case nameof(ShowRemoteRoomAlarm):
                    Notify(nameof(ShowRemoteRoomAlarm));
                    break;
            }

        }

        /// <see cref="ViewModelBase.NotifyAll"/>
        public override void NotifyAll()
        {
            // Things that need updating
            DetermineContentArrangements();
            // DetermineContentArrangements runs first so the arrangement collection is rebuilt
            // before the dependent visibility bindings refresh.
            Notify(nameof(ContentFrameContentActions));
            Notify(nameof(ContentFrameActions));
            Notify(nameof(ShowSafeContent));

            Notify(nameof(HighlightHeader));
            // Frame visibility
            Notify(nameof(FrameVisibility));
            Notify(nameof(BlockFrameInteraction));
            Notify(nameof(FrameInteractionIconVisibility));
            Notify(nameof(FrameOverlayFillColor));
            Notify(nameof(EllipsisToolTip));
            Notify(nameof(EllipsisVisibility));

            // Header Visibility
            Notify(nameof(HeaderTitle));
            Notify(nameof(HasTitle));
            Notify(nameof(HeaderVisibility));

            // Content Visibility
            Notify(nameof(ContentVisibility));
            Notify(nameof(SafeContentVisibility));
            Notify(nameof(ContentFrameSafeContent));

            // BackgroundColor
            Notify(nameof(FrameColor));
            Notify(nameof(HasFrameColor));

            // Others
            Notify(nameof(ArrangementIsAnimating));
            Notify(nameof(WaterMark));
            Notify(nameof(HasWaterMark));
            Notify(nameof(DisplayTitleHeader));
            Notify(nameof(RemoteRoomAlarm));
            Notify(nameof(ShowRemoteRoomAlarm));
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor that sets up all the action icons and arrangements collections <br />
        /// and sets the initial <see cref="FrameVisibility"/> to visible. <br />
        /// This constructor still allows no <see cref="IContentFrameContent"/> to be passed
        /// </summary>
        public ContentFrameViewModel()
        {
            // Set up the Observable collections containing action icons and arrangement dots.
            ContentFrameActions = new ObservableCollection<ActionIconButtonViewModel>();
            // Both collections are created before anything else so ArrangementsVisibility and the
            // action methods never see null during construction.
            ContentArrangements = new ObservableCollection<ArrangementViewModel>();

            // Default set to visible
            FrameVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Constructor that sets up all the action icons and arrangements collections <br />
        /// and sets the initial <see cref="FrameVisibility"/> to visible <br />
        /// Initializes the <see cref="ContentFrameContent"/> to the value passed as
        /// <paramref name="content"/> <br />
        /// which will be the Model for the ViewModel
        /// </summary>
        /// <param name="content">The Model that will be used to provide data for the VM</param>
        public ContentFrameViewModel(IContentFrameContent content = null) : this()
        {
            // Setting the content here triggers ContentFrameContentPropertyChanged, which wires
            // listeners and calls NotifyAll; a null value changes nothing, since the default is
            // already null.
            this.ContentFrameContent = content;
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Static function that moves the listeners from the old content to the new content <br />
        /// and notifies all bindings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ContentFrameContentPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ContentFrameViewModel cfvm = (sender as ContentFrameViewModel);

            IContentFrameContent oldIContentFrameContent = e.OldValue as IContentFrameContent;
            IContentFrameContent newIContentFrameContent = e.NewValue as IContentFrameContent;

            if (cfvm != null)
            {
                if (oldIContentFrameContent != null)
                {
                    // The old content is detached and given CleanLayout cleanup before the new one
                    // is attached, so no event from the old content reaches this view model after
                    // the swap.
                    oldIContentFrameContent.PropertyChanged -= cfvm.ContentFrameContent_PropertyChanged;
                    cfvm.RemoveContentActionIconListener(oldIContentFrameContent);
                    oldIContentFrameContent.ContentCleanup(CleanUpType.CleanLayout);
                }
                if (newIContentFrameContent != null)
                {
                    newIContentFrameContent.PropertyChanged += cfvm.ContentFrameContent_PropertyChanged;
                    cfvm.AddContentActionIconListener(newIContentFrameContent);
                }

                // Runs even when the new content is null so every binding falls back to its
                // no-content value.
                cfvm.NotifyAll();
            }

        }

        /// <summary>
        /// Static function to call the HeaderVisibility notify action. <br />
        /// So when the source of this object (<paramref name="sender"/>) changes <br />
        /// the binding doesn't have to be updated.
        /// </summary>
        private static void UpdateHeaderVisibility(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as ContentFrameViewModel).Notify(nameof(HeaderVisibility));
        }

        /// <summary>
        /// Static function to call the FrameInteractionIconVisibility notify action. <br />
        /// So when the source of this object (<paramref name="sender"/>) changes <br />
        /// the binding doesn't have to be updated.
        /// </summary>
        private static void UpdateFrameInteractiveIcon(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as ContentFrameViewModel).Notify(nameof(FrameInteractionIconVisibility));
        }

        /// <summary>
        /// Static function to call the FrameOverlayFillColor notify action. <br/>
        /// So when the source of this object (<paramref name="sender"/>) changes <br />
        /// the binding doesn't have to be updated.
        /// </summary>
        private static void UpdateFrameOverlayColor(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as ContentFrameViewModel).Notify(nameof(FrameOverlayFillColor));
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Collection changed event listener to update bindings. 
        /// </summary>
        private void ContentFrameActions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Notify(nameof(ContentFrameActions));
        }

        /// <summary>
        /// Collection changed event listener to update bindings. 
        /// </summary>
        private void ContentArrangements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Notify(nameof(ContentArrangements));
            Notify(nameof(ArrangementsVisibility));
        }

        /// <summary>
        /// Uses the knowledge that the content frame has recreated all the content arrangements, each
        /// other them containing a corresponding ContentArrangement, to figure out which ones are matching, and use those
        /// ContentArrangements in the ViewModel's collection of ContentArrangementVMs for its binding.
        /// When a ContentArrangement = vm.ContentArrangement we use that vm in the collection
        /// </summary>
        private void DetermineContentArrangements()
        {
            // Always cleared first, so with no content or no arrangements the dots disappear.
            ContentArrangements.Clear();

            if (ContentFrameContent == null || ContentFrameContent.ContentArrangements == null)
            {
                return;
            }

            // If our ContentFrameContent has a set of arrangements we need to set up our ContentArrangements to house a set of ContentArrangementVMs
            // each of them containing a corresponding ContentArrangement
            foreach (var arrangement in ContentFrameContent.ContentArrangements)
            {
                // New view models are built on every call, so IsSelected state lives only until
                // the next rebuild.
                ArrangementViewModel vm = new ArrangementViewModel();
                vm.ContentArrangement = arrangement;

                // The current ContentArrangement of our ContentFrameContent has the correct color for the dot
                if (arrangement == ContentFrameContent.CurrentArrangement)
                {
                    vm.IsSelected = true;
                }
                else
                {
                    vm.IsSelected = false;
                }

                ContentArrangements.Add(vm);
            }
        }

        /// <summary>
        /// Removes any ContentActionIcons listeners from the given content
        /// </summary>
        /// <param name="content">The content to remove the ContentActionIcons listener from</param>
        private void RemoveContentActionIconListener(IContentFrameContent content)
        {
            if (content == null || content.ContentActionIcons == null)
                return;

            ((INotifyCollectionChanged)content.ContentActionIcons).CollectionChanged -= ContentActionIcons_CollectionChanged;
        }

        /// <summary>
        /// Adds a ContentActionIcons listener to the given content
        /// </summary>
        /// <param name="content">The content to addd the ContentActionIcons listener to</param>
        private void AddContentActionIconListener(IContentFrameContent content)
        {
            if (content == null || content.ContentActionIcons == null)
                return;

            ((INotifyCollectionChanged)content.ContentActionIcons).CollectionChanged += ContentActionIcons_CollectionChanged;
        }

        /// <summary>
        /// Collection changed event listener to update bindings on 
        /// the content frame content action icons collection
        /// </summary>
        private void ContentActionIcons_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // ActionIconButtonViewModel properties are all bound to the model
            Notify(nameof(ContentFrameContentActions));
        }

        /// <summary>
        /// Adds an action icon to the content frame will show it
        /// </summary>
        /// <param name="action">The action to execute</param>
        /// <param name="resourceKey">The resource key to find the icon for this action icon</param>
        public void AddNewActionIcon(ActionIconButtonViewModel.ClickActionHandler action, string resourceKey)
        {
            AddNewActionIcon(new ActionIconButtonViewModel { ClickAction = action, ResourceKey = resourceKey });
        }

        /// <summary>
        /// Adds an action icon to the content frame will show it
        /// </summary>
        private void AddNewActionIcon(ActionIconButtonViewModel targetAction)
        {
            ContentFrameActions.Add(targetAction);
        }

        /// <summary>
        /// Replaces the action icon making it hidden so it can be replaced with a new Action Icon
        /// Returns false if the old action/resource key wasn't found, true otherwise. Maintains index.
        /// </summary>
        /// <param name="oldAction">The old action to replace</param>
        /// <param name="oldResourceKey">The resource key for the icon to replace</param>
        /// <param name="newAction">The new action</param>
        /// <param name="newResourceKey">The new resource key</param>
        public bool ReplaceActionIcon(ActionIconButtonViewModel.ClickActionHandler oldAction, string oldResourceKey,
            ActionIconButtonViewModel.ClickActionHandler newAction, string newResourceKey)
        {
            // Removal returns the old position so the replacement can be put back in the same
            // place; -1 means nothing matched and nothing is inserted.
            int index = RemoveActionIcon(new ActionIconButtonViewModel { ClickAction = oldAction, ResourceKey = oldResourceKey });
            if (index == -1)
                return false;

            ContentFrameActions.Insert(index, new ActionIconButtonViewModel
            {
                ClickAction = newAction,
                ResourceKey = newResourceKey
            });

            return true;
        }

        /// <summary>
        /// Removes an action icon from the content frame
        /// </summary>
        /// <param name="action">The action to remove</param>
        /// <param name="resourceKey">The resource key of the action icon to remove</param>
        public void RemoveActionIcon(ActionIconButtonViewModel.ClickActionHandler action, string resourceKey)
        {
            RemoveActionIcon(new ActionIconButtonViewModel { ClickAction = action, ResourceKey = resourceKey });
        }

        /// <summary>
        /// Removes an action icon from the content frame along with the icon
        /// Returns -1 if the action icon was never found
        /// Otherwise returns the index of where the removed icon was
        /// </summary>
        private int RemoveActionIcon(ActionIconButtonViewModel targetAction)
        {
            ActionIconButtonViewModel foundAction = null;

            foreach (ActionIconButtonViewModel vm in ContentFrameActions)
            {
                // Matching is by both delegate and resource key; when several items match, the
                // last one in the list is the one removed.
                if (vm.ClickAction == targetAction.ClickAction && vm.ResourceKey == targetAction.ResourceKey)
                {
                    foundAction = vm;
                }
            }
            if (foundAction != null)
            {
                int indexOfAction = ContentFrameActions.IndexOf(foundAction);
                ContentFrameActions.Remove(foundAction);
                return indexOfAction;
            }

            return -1;
        }

        /// <summary>
        /// Changes the current content arrangement viewing of the content to a new arrangement.
        /// Doesn't change the frame's content if the new arrangement is null, or if the content
        /// frame doesn't contain the new arrangement in its <see cref="ContentArrangements"/>.
        /// Before <see cref="IContentFrameContent.ChangeArrangement(Arrangement)"/> is called it checks that the
        /// content is not conducting any animations.
        /// </summary>
        public void ChangeContentArrangement(ArrangementViewModel newArrangement)
        {
            // If the selected arrangement is null shouldn't change the contentframe content
            if (newArrangement == null)
            {
                return;
            }

            // If the current content frame is processing an animation, we shouldn't allow another change
            // Make sure we actually contain the new arrangement we are trying to switch to, else leave
            if (ContentFrameContent.ArrangementIsAnimating || !ContentArrangements.Contains(newArrangement))
            {
                return;
            }

            // We keep somewhat of a copy of the ContentArrangements so that way we can update the colors
            // for the dots since the ContentFrameContent.ContentArrangements will be recreated
            // Update the color of the arrangement dots
            foreach (var arrangement in ContentArrangements)
            {
                if (arrangement == newArrangement)
                {
                    arrangement.IsSelected = true;
                }
                else
                {
                    arrangement.IsSelected = false;
                }
            }

            ContentFrameContent.ChangeArrangement(newArrangement.ContentArrangement);
        }

        /// <see cref="ViewModelBase.CleanUp"/>
        public override void CleanUp()
        {
            //Can't really detach event handlers for unknown event handlers
            //this represents an arbitrary source of content
            //hopefully, if the source is no longer in use its event handlers are also garbage collected
            ContentFrameContent = null;

            // Setting these to null clears the old collections and unsubscribes from them; after
            // this, ArrangementsVisibility and the action methods cannot be used.
            ContentFrameActions = null;

            ContentArrangements = null;
        }
        #endregion

        /// <summary>
        /// The least height the frame's widget is given in its column (read by the column panel).
        /// </summary>
        public void SetMinWidgetHeight(double value)
        {
            Layout.SetMinWidgetHeight(this, value);
        }

        /// <summary>
        /// The largest share of its column, in percent, the frame's widget may take.
        /// </summary>
        public void SetMaxHeightPercent(int value)
        {
            Layout.SetMaxHeightPercent(this, value);
        }
    }
}
