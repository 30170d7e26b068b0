using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels
{
	/******************************************************************************************
	 *
	 * COLUMN LAYOUT VIEW MODEL CLASS
	 * 
	 * This class manages the Column Layout View.  This includes the Dashboard, Button Widget, Expanded 
	 * Button Widget and Spotlight Widget views.   In reality, the Column Layout is made up of two main
	 * sets of Widgets - Content Widgets and Button Widgets; there are subtly in the way that Widgets
	 * are laid out on the screen when transitions between the various views (Dashboard, Button Widgets, 
	 * Expanded Button Widget, and Spotlight Widget) are made.
	 * 
	 *
	 *****************************************************************************************/
	public class ColumnLayoutViewModel : ViewModelBase
	{
		#region Constants

		//Keys to Access Action Icon Resources by Safe Content Name
		private const string EXPAND_ICON_KEY = "ExpandSpotlightImageSource";
		private const string CONTRACT_ICON_KEY = "ContractSpotlightImageSource";
		private const string CLOSE_ICON_KEY = "UnZoomImageSource";

		#endregion

		#region Fields

		//Reference to the Context Manager for the CLV
		private ContextManager<LayoutViewContext, MonitorShell, WidgetContext, Widget> _contextManager = null;

		//Static list of all of the Dashboard Widgets/Their frames in a given Dashboard
		private ObservableCollection<WidgetColumnViewModel> _DashboardColumns = null;

		//Static lists of Widget frames to load Widgets into when switching between Button Widget and Expanded Button Widget views
		private ObservableCollection<ContentFrameViewModel> _SpotlightLeftColumnWidgets = null;
		private ObservableCollection<ContentFrameViewModel> _SpotlightRightColumnWidgets = null;
		private ObservableCollection<ContentFrameViewModel> _ExpandedSpotlightTabbedWidgets = null;

		//Dynamic pointers to the Header and Footer Widget frames for dashboards which have them
		private ContentFrameViewModel _HeaderWidgetFrame = null;
		private ContentFrameViewModel _FooterWidgetFrame = null;

		//Static Pointer to the Spotlight Frame
		private ContentFrameViewModel _SpotlightWidgetFrame = null;

		private Widget _HeaderWidget = null;
		private Widget _FooterWidget = null;
		private List<Widget> _BodyWidgets = null;

		//Header and Footer Widget Heights - Needed to adjust the Body Widget heights accordingly
		private int _HeaderWidgetHeightPercent = 0;
		private int _FooterWidgetHeightPercent = 0;

		//Default Heights/Column Widths for a given Widget
		private Dictionary<Widget, WidgetDetails> _BodyWidgetDetails;

		//Whether only the expanded spotlight layout may be used
		private bool _spotlightAlwaysExpanded = false;
		private bool SpotlightAlwaysExpanded
		{
			get
			{
				return _spotlightAlwaysExpanded;
			}
			set
			{
				_spotlightAlwaysExpanded = value;

				// Every assignment overwrites the last-used layout, so setting this again discards
				// the user's last choice.
				if (_spotlightAlwaysExpanded)
				{
					_lastUsedSpotlightLayoutType = ColumnLayoutType.ExpandedSpotlightLayout;
				}
				else
				{
					_lastUsedSpotlightLayoutType = ColumnLayoutType.SpotlightLayout;
				}
			}
		}
		private ColumnLayoutType _lastUsedSpotlightLayoutType = ColumnLayoutType.SpotlightLayout;

		//Click handlers of the action icons which switch this column layout between its views
		private ActionIconButtonViewModel.ClickActionHandler _switchToExpandedSpotlightWrapper;
		private ActionIconButtonViewModel.ClickActionHandler _switchToDashboardWrapper;
		private ActionIconButtonViewModel.ClickActionHandler _switchToSpotlightWrapper;

		//This timer determines when to return the View Model to the Dashboard View on a timeout + other misc. data
		private DispatcherTimer _idleTimer = null;
		private string _screenIdentifier;

		#endregion

		#region Properties

		private static readonly DependencyPropertyKey ActiveLayoutTypePropertyKey = DependencyProperty.RegisterReadOnly(
			"ActiveLayoutType",
			typeof(ColumnLayoutType),
			typeof(ColumnLayoutViewModel),
			new PropertyMetadata(ColumnLayoutType.DashboardLayout, NotifyWrappedPropertyChanged));

		public static readonly DependencyProperty ActiveLayoutTypeProperty = ActiveLayoutTypePropertyKey.DependencyProperty;

		[System.ComponentModel.ReadOnly(true)]
		public ColumnLayoutType ActiveLayoutType
		{
			get { return (ColumnLayoutType)GetValue(ActiveLayoutTypeProperty); }
			private set { SetValue(ActiveLayoutTypePropertyKey, value); }
		}
		private static void NotifyWrappedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			ColumnLayoutViewModel vm = sender as ColumnLayoutViewModel;
			// The visibility and grid-placement bindings are all computed from ActiveLayoutType,
			// so they are re-raised only when the value actually changes.
			if (vm != null && args.Property.Name.Equals("ActiveLayoutType") && ((ColumnLayoutType)args.OldValue != (ColumnLayoutType)args.NewValue))
			{
				vm.Notify("DashboardLayoutVisibility");
				vm.Notify("SpotlightLayoutVisibility");
                vm.Notify("ExpandedSpotlightLayoutVisibility");

				vm.Notify("SpotlightModeVisibility");

				vm.NotifySpotlightWidgetProperties();
			}
		}

		//List of Widget Column Containers which are used in the Dashboard Layout View
		public ObservableCollection<WidgetColumnViewModel> DashboardColumns
		{
			get { return _DashboardColumns; }
			set
			{
				_DashboardColumns = value;
				Notify("DashboardColumns");
			}
		}

		//Left and Right Widget Lists which are used in the Button Widget Layout View 
		//(In the Expanded Button Widget view, all widgets are loaded into the ExpandedSpotlightWidgets List)
		public ObservableCollection<ContentFrameViewModel> SpotlightLeftColumnWidgets
		{
			get { return _SpotlightLeftColumnWidgets; }
			set
			{
				_SpotlightLeftColumnWidgets = value;
				Notify("SpotlightLeftColumnWidgets");
			}
		}
		public ObservableCollection<ContentFrameViewModel> SpotlightRightColumnWidgets
		{
			get { return _SpotlightRightColumnWidgets; }
			set
			{
				_SpotlightRightColumnWidgets = value;
				Notify("SpotlightRightColumnWidgets");
			}
		}
		public ObservableCollection<ContentFrameViewModel> ExpandedSpotlightTabbedWidgets
		{
			get { return _ExpandedSpotlightTabbedWidgets; }
			set
			{
				_ExpandedSpotlightTabbedWidgets = value;
				Notify("ExpandedSpotlightTabbedWidgets");
			}
		}


		//List of Visual Elements which embed the various Content Widgets used in this
		//column layout
		public ContentFrameViewModel HeaderWidgetFrame
		{
			get { return _HeaderWidgetFrame; }
			set
			{
				_HeaderWidgetFrame = value;
				Notify("HeaderWidgetFrame");
			}
		}
		public ContentFrameViewModel FooterWidgetFrame
		{
			get { return _FooterWidgetFrame; }
			set
			{
				_FooterWidgetFrame = value;
				Notify("FooterWidgetFrame");
			}
		}
		public ContentFrameViewModel SpotlightWidgetFrame
		{
			get { return _SpotlightWidgetFrame; }
			set
			{
				_SpotlightWidgetFrame = value;
				Notify("SpotlightWidgetFrame");
			}
		}


		//Various Properties to house widgets and widget details
		public Widget HeaderWidget
		{
			get { return _HeaderWidget; }
			set
			{
				_HeaderWidget = value;
				Notify("HeaderWidget");
			}
		}
		public Widget FooterWidget
		{
			get { return _FooterWidget; }
			set
			{
				_FooterWidget = value;
				Notify("FooterWidget");
			}
		}
		public List<Widget> BodyWidgets
		{
			get { return _BodyWidgets; }
			set
			{
				_BodyWidgets = value;
				Notify("BodyWidgets");
			}
		}
		public int HeaderWidgetHeightPercent
		{
			get { return _HeaderWidgetHeightPercent; }
			set
			{
				_HeaderWidgetHeightPercent = value;
				Notify("HeaderWidgetHeightPercent");
				Notify("HeaderWidgetHeight");
				Notify("BodyWidgetsHeight");
			}
		}
		public int FooterWidgetHeightPercent
		{
			get { return _FooterWidgetHeightPercent; }
			set
			{
				_FooterWidgetHeightPercent = value;
				Notify("FooterWidgetHeightPercent");
				Notify("FooterWidgetHeight");
				Notify("BodyWidgetsHeight");
			}
		}
		public Dictionary<Widget, WidgetDetails> BodyWidgetDetails
		{
			get { return _BodyWidgetDetails; }
			set { _BodyWidgetDetails = value; Notify("BodyWidgetDetails"); }
		}

		private Lockable<bool> _IsCleanedUp = Lockable<bool>.OfValue(false);
		public Lockable<bool> IsCleanedUp
		{
			get { return _IsCleanedUp; }
			set
			{
				_IsCleanedUp = value;
				Notify("IsCleanedUp");
			}
		}

		public Visibility DashboardLayoutVisibility
		{
			get
			{
				if (ActiveLayoutType == ColumnLayoutType.DashboardLayout)
				{
					return Visibility.Visible;
				}
				else
				{
					return Visibility.Collapsed;
				}
			}
		}
		public Visibility SpotlightLayoutVisibility
		{
			get
			{
				if (ActiveLayoutType == ColumnLayoutType.SpotlightLayout)
				{
					return Visibility.Visible;
				}
				else
				{
					return Visibility.Collapsed;
				}
			}
		}
		public Visibility ExpandedSpotlightLayoutVisibility
		{
			get
			{
				if (ActiveLayoutType == ColumnLayoutType.ExpandedSpotlightLayout)
				{
					return Visibility.Visible;
				}
				else
				{
					return Visibility.Collapsed;
				}
			}
		}
		public Visibility SpotlightModeVisibility
		{
			get
			{
				if ((ActiveLayoutType == ColumnLayoutType.ExpandedSpotlightLayout) ||
					(ActiveLayoutType == ColumnLayoutType.SpotlightLayout))
				{
					return Visibility.Visible;
				}
				else
				{
					return Visibility.Collapsed;
				}
			}
		}

		public int SpotlightWidgetGridRow
		{
			get
			{
				if (ActiveLayoutType == ColumnLayoutType.ExpandedSpotlightLayout)
				{
					// When there is only one item in the Spotlight, the up arrow is not needed, so go ahead and use the up arrow row space
					// as part of the Widget view rather than just giving it a blank, unusable area
					return (_contextManager.ChildrenWithAnyContextCount(WidgetContext.SpotlightView) > 1) ? 1 : 0;
				}
				else
				{
					return 0;
				}
			}
		}
		public int SpotlightWidgetGridRowSpan
		{
			get
			{
				if (ActiveLayoutType == ColumnLayoutType.ExpandedSpotlightLayout)
				{
					// When there is only one item in the Spotlight, the up arrow is not needed, so go ahead and use the up arrow row space
					// as part of the Widget view rather than just giving it a blank, unusable area
					return (_contextManager.ChildrenWithAnyContextCount(WidgetContext.SpotlightView) > 1) ? 1 : 2;
				}
				else
				{
					return 2;
				}
			}
		}
		public int SpotlightWidgetGridColumn
		{
			get
			{
				if (ActiveLayoutType == ColumnLayoutType.ExpandedSpotlightLayout)
				{
					return 0;
				}
				else
				{
					return 1;
				}
			}
		}
		public int SpotlightWidgetGridColumnSpan
		{
			get
			{
				if (ActiveLayoutType == ColumnLayoutType.ExpandedSpotlightLayout)
				{
					// In expanded mode the spotlight covers all three grid columns; otherwise it
					// sits only in the middle column.
					return 3;
				}
				else
				{
					return 1;
				}
			}
		}

		public GridLength HeaderWidgetHeight
		{
			get { return new GridLength(HeaderWidgetHeightPercent, GridUnitType.Star); }
		}
		public GridLength FooterWidgetHeight
		{
			get { return new GridLength(FooterWidgetHeightPercent, GridUnitType.Star); }
		}
		public GridLength BodyWidgetsHeight
		{
			// The body gets whatever share the header and footer leave, clamped at zero. For
			// example, a header of 15 and a footer of 10 leave 75 star units, and a header of 60
			// and a footer of 50 leave 0.
			get { return new GridLength(Math.Max(100 - (FooterWidgetHeightPercent + HeaderWidgetHeightPercent), 0), GridUnitType.Star); }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Handles Information necessary to configure column layout
		/// Additionally, ties up some loose ends in the CLV viewmodel
		/// </summary>
		/// <param name="layoutInfo">Layout Information Response that comes from the server - Describes this view in more detail</param>
		public ColumnLayoutViewModel(LoadDashboardLayoutResponse layoutInfo, bool onlyExpandedSpotlightAllowed, ContextManager<LayoutViewContext, MonitorShell, WidgetContext, Widget> contextManager, string screenIdentifier)
		{
			_screenIdentifier = screenIdentifier;

			// This needs to be out here so it can be attached to the header, footer, and the spotlight frame
			_contextManager = contextManager;

			// This is set here from the caller and may be forced to true later in
			// BuildFramesForLayouts.
			SpotlightAlwaysExpanded = onlyExpandedSpotlightAllowed;

			// Need to do this BEFORE we build out the correct visuals for the columns
			_idleTimer = new DispatcherTimer();
			// Timeout is read as whole minutes. For example, a Timeout of 5 gives a five-minute
			// interval, and a Timeout of 0 disables the timer (see StartIdleTimer).
			_idleTimer.Interval = new TimeSpan(0, ServiceLayer.Instance.InitializationInfo.Timeout, 0);
			_idleTimer.Tick += _idleTimer_Tick;

			//Get the heights of the header and footer and store them in this column layout
			HeaderWidgetHeightPercent = layoutInfo.HeaderHeight;
			FooterWidgetHeightPercent = layoutInfo.FooterHeight;

			// For the three different transition action arrow wrappers, we need to catch *and* eat any exceptions that may occur which would crash the app
			_switchToExpandedSpotlightWrapper = new ActionIconButtonViewModel.ClickActionHandler((object obj) =>
			{
				try { SwitchToExpandedSpotlightLayout(obj); }
				catch (System.InvalidOperationException) { /* Gracefully handle any exceptions thrown from SwitchToExpandedSpotlightLayout. Note that it should catch any and all db calls to CLF so any exception here is an indication of an ICUApp exception. */ }
			});
			_switchToDashboardWrapper = new ActionIconButtonViewModel.ClickActionHandler((object obj) =>
			{
				try { SwitchToDashboardLayout(obj); }
				catch (System.InvalidOperationException) { /* Gracefully handle any exceptions thrown from SwitchToDashboardLayout. Note that it should catch any and all db calls to CLF so any exception here is an indication of an ICUApp exception. */ }
			});
			_switchToSpotlightWrapper = new ActionIconButtonViewModel.ClickActionHandler((object obj) =>
			{
				try { SwitchToSpotlightLayout(obj); }
				catch (System.InvalidOperationException) { /* Gracefully handle any exceptions thrown from SwitchToSpotlightLayout. Note that it should catch any and all db calls to CLF so any exception here is an indication of an ICUApp exception. */ }
			});
		}

		/// <summary>
		/// Populates each frame and content frame with a widget so that all visual elements are in place
		/// for the three layouts
		/// </summary>
		/// <param name="layoutInfo">Contains information about this layout - passed in to set heights correctly</param>
		public void BuildFramesForLayouts(LoadDashboardLayoutResponse layoutInfo)
		{
			// Just in case, this can be false even after getting here. If so, we do *not* want to take up 50% of the Spotlight screen with a division bar, all blank but for its center arrow.
			if (_contextManager.ChildrenWithAnyContextCount(WidgetContext.SpotlightView) <= 1)
			{
				// The setter also resets _lastUsedSpotlightLayoutType to ExpandedSpotlightLayout.
				SpotlightAlwaysExpanded = true;
			}

			//Create Header and Footer Widget Frames
			HeaderWidgetFrame = new ContentFrameViewModel(HeaderWidget);
			FooterWidgetFrame = new ContentFrameViewModel(FooterWidget);

			//Initialize All Static Lists
			DashboardColumns = new ObservableCollection<WidgetColumnViewModel>();
			SpotlightLeftColumnWidgets = new ObservableCollection<ContentFrameViewModel>();
			SpotlightRightColumnWidgets = new ObservableCollection<ContentFrameViewModel>();
			ExpandedSpotlightTabbedWidgets = new ObservableCollection<ContentFrameViewModel>();

			//Based on the LayoutInfo Arrays (Column widths/heights), set the column widths/height percentages accordingly
			//Also, just add all of the columns to the DashboardColumns

			for (int i = 0; i < layoutInfo.NumberOfColumns; i++)
			{
				DashboardColumns.Add(new WidgetColumnViewModel());

				// ColumnWidths must hold at least NumberOfColumns entries.
				DashboardColumns[i].ColumnWidthPercent = layoutInfo.ColumnWidths[i];
			}

			//Iterate through each widget and add it to the "Body Widgets" List (The column widgets)
			//The widgets which are alloted to the left and right slots in the ButtonWidget view are split
			//by the count of spotlight capable widgets
			int contextItemCount = _contextManager.ChildrenWithAnyContextCount(WidgetContext.SpotlightView);
			int halfSpotlightEntries = 0;
			bool secondHalfSpotlight = false;
			// Every body widget gets one left-or-right spotlight slot and one tabbed slot, even if
			// it is not spotlight-capable. ConfigureSpotlightLayout indexes these lists by the
			// same walk over BodyWidgets, so the two loops must stay in the same order and use the
			// same split rule.
			foreach (Widget widget in BodyWidgets)
			{
				WidgetDetails details = BodyWidgetDetails[widget];

				//Add Widget to the Dashboard
				DashboardColumns[details.Column].WidgetFrames.Add(new ContentFrameViewModel(widget));
				DashboardColumns[details.Column].WidgetFrames.Last().SetMaxHeightPercent(details.MaxHeightPercent);
				widget.View = WidgetView.Widget;

				// In this case, the spotlight screen has two columns - for buttons if they will fit and also for "content widgets" like a synopsis content
				// that, in a single column spotlight screen, would never fit in a single button in the middle (for instance)
				if (!SpotlightAlwaysExpanded)
				{
					// Once the split has flipped, no more widgets are counted, so every later
					// widget goes to the right column whatever its context.
					if ((!secondHalfSpotlight) && widget.MatchesContext(WidgetContext.SpotlightView))
					{
						// With 5 spotlight-capable widgets, 5 / 2 is 2, so the third
						// spotlight-capable widget tips the split and it and every later widget go
						// right. The left column gets the first two, plus any non-spotlight
						// widgets that come before the third.
						if (++halfSpotlightEntries > contextItemCount / 2)
						{
							secondHalfSpotlight = true;
						}
					}

					// The first half of the spotlight capable widgets get a slot in the left column
					if (!secondHalfSpotlight)
					{
						SpotlightLeftColumnWidgets.Add(new ContentFrameViewModel());
					}
					// The rest get a slot in the right column
					else
					{
						SpotlightRightColumnWidgets.Add(new ContentFrameViewModel());
					}
				}

				//Add Widgets to this Spotlights Tabbed Widgets - Spotlights can have N number of widgets 
				//so just load them dynamically
				ExpandedSpotlightTabbedWidgets.Add(new ContentFrameViewModel());
			}

			//Create a Spotlight and load the Button in the Center
			SpotlightWidgetFrame = new ContentFrameViewModel();

			//Set Spotlight Content and Widget View ("Compact" View on the Spotlight)
			if (!SpotlightAlwaysExpanded)
			{
				SpotlightWidgetFrame.AddNewActionIcon(_switchToExpandedSpotlightWrapper, EXPAND_ICON_KEY);
			}
			SpotlightWidgetFrame.AddNewActionIcon(_switchToDashboardWrapper, CLOSE_ICON_KEY);
			if (FooterWidget != null)
			{
				FooterWidget.View = WidgetView.Widget;
			}
		}

		#endregion

		#region Private Methods

		private void NotifySpotlightWidgetProperties()
		{
			this.Notify("SpotlightWidgetGridRow");
			this.Notify("SpotlightWidgetGridRowSpan");
			this.Notify("SpotlightWidgetGridColumn");
			this.Notify("SpotlightWidgetGridColumnSpan");
		}

		private void CleanDashboardLayout()
		{
			foreach (WidgetColumnViewModel column in DashboardColumns)
			{
				foreach (ContentFrameViewModel frame in column.WidgetFrames)
				{
					frame.ContentFrameContent = null;
				}
			}
		}

		private void CleanSpotlightLayout()
		{
			foreach (ContentFrameViewModel frame in SpotlightLeftColumnWidgets)
			{
				frame.ContentFrameContent = null;
			}

			foreach (ContentFrameViewModel frame in SpotlightRightColumnWidgets)
			{
				frame.ContentFrameContent = null;
			}
		}

		private void CleanExpandedSpotlightLayout()
		{
			foreach (ContentFrameViewModel frame in ExpandedSpotlightTabbedWidgets)
			{
				frame.ContentFrameContent = null;
			}
		}

		/// <summary>
		/// Gets called from context menu click delegate.
		/// </summary>
		/// <param name="frameGoingToSpotlight"></param>
		public void SwitchToSpotlight(ContentFrameViewModel frameGoingToSpotlight)
        {
			// Only the plain Spotlight layout is used if it was the last one chosen and more than
			// one widget can be spotlighted. In every other case the expanded layout is used.
			if (_lastUsedSpotlightLayoutType == ColumnLayoutType.SpotlightLayout && _contextManager.ChildrenWithAnyContextCount(WidgetContext.SpotlightView) > 1)
			{
				SwitchToSpotlightLayout(frameGoingToSpotlight);
			}
			else
			{
				bool dontCare = false;

				SwitchToExpandedSpotlightLayout(frameGoingToSpotlight, ref dontCare);
			}

        }

		/// <summary>
		/// keyboard command handler
		/// </summary>
		/// <param name="obj"></param>
		public void SwitchToSpotlightLayout(object obj)
        {
			// This overload only works when the spotlight frame holds a Widget. With empty
			// content, the casts below give null and throw.
			SwitchToSpotlightLayout(SpotlightWidgetFrame);

			// if in spotlight mode, update widget being spotlighted
			(SpotlightWidgetFrame.ContentFrameContent as Widget).UpdateLayout();
			(SpotlightWidgetFrame.ContentFrameContent as Widget).RefreshOnDemandData();
        }

		/// <summary>
		/// Given a frame which we wish to "expand" in the dashboard view with the "Spotlight" mechanism,
		/// the current layout configuration is cleared, and the spotlight mechanism places the desired
		/// button widget in the middle and animates the widget to slide right and left simulataneously.
		/// 
		/// If the widgets that we are "expanding" only have one content widget in the Spotlight area, 
		/// then that "single slot" will be "half-widthed" and dead; unless we are already in the expanded mode,
		/// this effect will happen.
		/// </summary>
		/// <param name="frameGoingToSpotlight">The "Expanded" Widget for which space must be made by the system</param>
		public void SwitchToSpotlightLayout(ContentFrameViewModel frameGoingToSpotlight)
		{
			// Track
			FeatureTracking.Store("34651", 1);

			//Get rid of any sort of patient context tool tip which may now belong to different buttons
			ClearAllVisuals();
			StartIdleTimer();

			//Get the original frame content to show info for
			IContentFrameContent frameGoingToSafeContent = frameGoingToSpotlight.ContentFrameContent;

			//Clean up anything already in the Spotlight layout (remove this widget from the appropriate frame)
			//and record which style switch is being made; each different style is built out differently
			bool cameFromExpandedSpotlight = false;
			// Leaving Dashboard or Expanded clears their frames and rebuilds the Spotlight view.
			// Leaving Spotlight itself swaps the widgets in place.
			switch (ActiveLayoutType)
			{
				case ColumnLayoutType.DashboardLayout:
					CleanDashboardLayout();
					break;

				case ColumnLayoutType.SpotlightLayout:
					// When the current layout is already Spotlight, the outgoing spotlight widget
					// is swapped into the slot the incoming widget is leaving. The frames are not
					// rebuilt, and the active layout type does not change.
					MoveSpotlightContentToEmptyFrame(false);

					Widget widget = (Widget)frameGoingToSafeContent;
					widget.DoAction(CustomWidgetAction.SetSpotlightMode, new object[] { ColumnLayoutType.SpotlightLayout });

					//675565 - MPageWidget: Spotlight does not show safe context of safe content
					//Nothing else to do as of yet except setting it to null...the below lines of code
					//should auto set the target content fram correctly, since it will no longer be the active layout
					//when the setter for ActiveLayoutType fires
					frameGoingToSpotlight.ContentFrameContent = null;
					frameGoingToSpotlight.SetMinWidgetHeight(0);

					//Issues transitioning from non widget mode to widget mode in Spotlight View
					//Just Assign the Layout Variables to put the correct widget in the spotlight frame
					SpotlightWidgetFrame.ContentFrameContent = widget;
					widget.View = WidgetView.Spotlight;
					// This early return skips ConfigureSpotlightLayout, the icon swap and the
					// ActiveLayoutType assignment, none of which are needed because the layout
					// type stays the same.
					return; // out of here, we're done unlike all other paths below

				case ColumnLayoutType.ExpandedSpotlightLayout:
					CleanExpandedSpotlightLayout();
					cameFromExpandedSpotlight = true;
					break;
			}

			//Build out Visual Elements for what the Spotlight Widget View looks like after this transition
			ConfigureSpotlightLayout(frameGoingToSafeContent, cameFromExpandedSpotlight);

			//Needs to replace Action Icon with appropriate quick action on widget
			if (!SpotlightAlwaysExpanded)
			{
				SpotlightWidgetFrame.ReplaceActionIcon(_switchToSpotlightWrapper, CONTRACT_ICON_KEY, _switchToExpandedSpotlightWrapper, EXPAND_ICON_KEY);
			}

			//Set Values for this Column layout after all operations have been executed - This notifies the appropriate
			//gui elements and causes the transition to take place
			ActiveLayoutType = ColumnLayoutType.SpotlightLayout;
		}

		/// <summary>
		/// keyboard command handler
		/// </summary>
		/// <param name="obj"></param>
		public void SwitchToExpandedSpotlightLayout(object obj)
        {
			bool dontCare = false;

			SwitchToExpandedSpotlightLayout(SpotlightWidgetFrame, ref dontCare);

			// if in spotlight mode, update widget being spotlighted
			(SpotlightWidgetFrame.ContentFrameContent as Widget).UpdateLayout();
			(SpotlightWidgetFrame.ContentFrameContent as Widget).RefreshOnDemandData();
		}


		/// <summary>
		/// The Expanded Spotlight Widget view is very similar to the Spotlight widget view excecpt for
		/// that the Button Widget/Expanded Widgets are displayed differently.  Button Widgets are spread
		/// as tabs at the bottom of the Spotlight Widget in the Expanded Spotlight Widget View.
		/// </summary>
		/// <param name="frameGoingToSpotlight">The Expanded Widget for which space must be made by the system</param>
		/// <param name="shouldAnimateTransition">Optionally disable transition animation on entering expanded spotlight</param>
		public void SwitchToExpandedSpotlightLayout(ContentFrameViewModel frameGoingToSpotlight, ref bool shouldAnimateTransition)
		{
			// Track
			FeatureTracking.Store("34651", 1);

			//Get rid of any sort of patient context tool tip which may now belong to different buttons
			ClearAllVisuals();
			StartIdleTimer();

			//Get original frame content to retain widget info
			IContentFrameContent frameGoingToSafeContent = frameGoingToSpotlight.ContentFrameContent;

			//Clean up anything currently in the spotlight views and record which style 
			//switch is being made; each different style is built out differently
			bool currentlyInSpotlight = false;

			switch (ActiveLayoutType)
			{
				case ColumnLayoutType.SpotlightLayout:
					CleanSpotlightLayout();
					currentlyInSpotlight = true;
					break;
				
				case ColumnLayoutType.ExpandedSpotlightLayout:
					// This is the same in-place swap as in SwitchToSpotlightLayout, but it uses
					// the tabbed frames and the TabbedWidget view.
					MoveSpotlightContentToEmptyFrame(true);

					// this can happen API from script notifying of update
					Widget widget = (Widget)frameGoingToSafeContent;
					widget.DoAction(CustomWidgetAction.SetSpotlightMode, new object[] { ColumnLayoutType.ExpandedSpotlightLayout });

					//675565 - MPageWidget: Spotlight does not show safe context of safe content
					//Nothing else to do as of yet except setting it to null...the below lines of code
					//should auto set the target content fram correctly, since it will no longer be the active layout
					//when the setter for ActiveLayoutType fires
					frameGoingToSpotlight.ContentFrameContent = null;

						SpotlightWidgetFrame.ContentFrameContent = widget;
						widget.View = WidgetView.Spotlight;

						// The ref flag can only be cleared here, never set, and only when a swap
						// happens inside the expanded spotlight.
						if (shouldAnimateTransition && widget.MatchesContext(WidgetContext.ExpandedSpotlightView))
						{
							shouldAnimateTransition = false;
						}

						//"out" argument - need to pass this back to the caller so that the frame will scroll when it opens when the app is first started
						return; // out of here, we're done unlike above.
			
				case ColumnLayoutType.DashboardLayout:
					CleanDashboardLayout();
					break;
			}

			//Build out the visual elements to show what the frame should look like after this action
			ConfigureExpandedSpotlightLayout(frameGoingToSafeContent, currentlyInSpotlight);


			//set appropriate spot light mode buttons on main frame
			if (!SpotlightAlwaysExpanded)
			{
				SpotlightWidgetFrame.ReplaceActionIcon(_switchToExpandedSpotlightWrapper, EXPAND_ICON_KEY, _switchToSpotlightWrapper, CONTRACT_ICON_KEY);
			}

			//Set Column Layout Values - This causes the UI to switch to the ExpandedSpotlight View
			ActiveLayoutType = ColumnLayoutType.ExpandedSpotlightLayout;
		}

		/// <summary>
		/// keyboard command handler
		/// </summary>
		/// <param name="obj"></param>
		public void SwitchToDashboardLayout(object obj)
		{
			// The timer is stopped first so a tick cannot fire in the middle of the teardown.
			_idleTimer.Stop();

			//Clear visuals (Patient context buttons, etc.)
			ClearAllVisuals();

			//Clean up the current visual layout
			SpotlightWidgetFrame.ContentFrameContent = null;

			//Clean up current layout visualization
			switch (ActiveLayoutType)
			{
				case ColumnLayoutType.SpotlightLayout:
					CleanSpotlightLayout();
					break;

				case ColumnLayoutType.ExpandedSpotlightLayout:
					CleanExpandedSpotlightLayout();
					break;
			}

			//Refill frame elements based on the new mode
			ConfigureDashboardLayout();

			//Set Column Layout Values - This causes the UI to switch to the Dashboard View
			ActiveLayoutType = ColumnLayoutType.DashboardLayout;
		}

		/// <summary>
		/// Populates each frame element with the appropriate widget to accomodate the new
		/// dashboard view
		/// </summary>
		public void ConfigureDashboardLayout()
		{
			//1. Create Temporary Enumerators
			List<IEnumerator<ContentFrameViewModel>> widgetEnumerators = new List<IEnumerator<ContentFrameViewModel>>();
			foreach (WidgetColumnViewModel column in DashboardColumns)
			{
				widgetEnumerators.Add(column.WidgetFrames.GetEnumerator());
			}


			//2. Iterate Through All Widget Frames, Load the same widget iin the associated frame.
			foreach (Widget widget in BodyWidgets)
			{
				//Load widget into the enumerator frame, and set visibility to visible as we go
				if (widgetEnumerators[BodyWidgetDetails[widget].Column].MoveNext())
				{
					widgetEnumerators[BodyWidgetDetails[widget].Column].Current.ContentFrameContent = widget;
					widgetEnumerators[BodyWidgetDetails[widget].Column].Current.SetMaxHeightPercent(BodyWidgetDetails[widget].MaxHeightPercent);
					widgetEnumerators[BodyWidgetDetails[widget].Column].Current.FrameVisibility = Visibility.Visible;
				}

				//Needed to change view sizes here
				widget.View = WidgetView.Widget;
			}
		}

		/// <summary>
		/// Populates each frame element (all button widgets) with the appropriate widget to accomodate the new
		/// spotlight view
		/// </summary>
		/// <param name="spotlightFrameContent">The Widget which actually is moving into the center of the screen</param>
		/// <param name="spotlightContentIsAlreadySet">Boolean to determine if the framecontent of the spotlight has already been set</param>
		public void ConfigureSpotlightLayout(IContentFrameContent spotlightFrameContent, bool spotlightContentIsAlreadySet)
		{
			//Frame Enumeration Variables
			int spotlightLeftFrameCount = 0;
			int spotlightRightFrameCount = 0;

			// Get the counts of *all* context items. The idea here is that, for instance, if any synopsis widgets and such exist, then
			// the split of the widgets into "spotlight buttons" will only take into account spotlight buttons.
			int halfSpotlightEntries = 0;
			bool secondHalfSpotlight = false;
			ContentFrameViewModel frameFromWidgetContext;
			int contextItemCount = 0;
			contextItemCount = _contextManager.ChildrenWithAnyContextCount(WidgetContext.SpotlightView);

			//Iterate Through All Widget Frames, Load the same Widget in the same Frame
			foreach (Widget widget in BodyWidgets)
			{
				// This split must match the one in BuildFramesForLayouts exactly, or the left or
				// right index will run past the number of frames built there.
				if (!secondHalfSpotlight && widget.MatchesContext(WidgetContext.SpotlightView))
				{
					if (++halfSpotlightEntries > contextItemCount / 2)
					{
						secondHalfSpotlight = true;
					}
				}

				if (!secondHalfSpotlight)
				{
					// The counters step once per widget, including the spotlighted one, so each
					// widget keeps its own frame position even while that frame is left empty.
					frameFromWidgetContext = SpotlightLeftColumnWidgets[spotlightLeftFrameCount++];
				}
				else
				{
					frameFromWidgetContext = SpotlightRightColumnWidgets[spotlightRightFrameCount++];
				}


				//Skip Assigning the widget out right or we will have two front and end copies of the same
				//patient chart button, with one forever hidden under the spotlight. We don't want this, and
				//this is why we must treat and build out the Spotlight widget as a special button.
				if (widget != spotlightFrameContent)
				{
					//Load the widget out into the frame, and set the visibility of the frame as necessary
					frameFromWidgetContext.ContentFrameContent = widget;
					frameFromWidgetContext.SetMinWidgetHeight(widget is IAmPriorityButtonWidget ? ((IAmPriorityButtonWidget)widget).MinHeight : 0);

					//Set the widget to button view
					widget.View = WidgetView.Button;

					//Assign the visible flag of the frame based on the visibility of the content
					SetFrameVisibilityForButtonOrTabbedMode(frameFromWidgetContext);
				}
				else
				{
					//Handles the case of a Widget in the same "position" as that of the spotlight content
					if (!spotlightContentIsAlreadySet)
						SpotlightWidgetFrame.ContentFrameContent = spotlightFrameContent;

					(SpotlightWidgetFrame.ContentFrameContent as Widget).DoAction(CustomWidgetAction.SetSpotlightMode, new object[] { ColumnLayoutType.SpotlightLayout });
					(SpotlightWidgetFrame.ContentFrameContent as Widget).View = WidgetView.Spotlight;
				}
			}

			//Update CLV variables to reflect that we are coming from this viewstate
			_lastUsedSpotlightLayoutType = ColumnLayoutType.SpotlightLayout;
		}

		/// <summary>
		/// Populates each frame element (all button widgets) with the appropriate widget to accomodate the new
		/// expanded spotlight view
		/// </summary>
		/// <param name="spotlightFrameContent">The Widget which actually is moving into the center of the screen</param>
		/// <param name="spotlightContentIsAlreadySet">Boolean to determine if the framecontent of the spotlight has already been set</param>
		private void ConfigureExpandedSpotlightLayout(IContentFrameContent spotlightFrameContent, bool spotlightContentIsAlreadySet)
		{
			//1. Iterate Through All Widget Frames, Load the same Widget in the same Frame
			IEnumerator<ContentFrameViewModel> spotlightTabbedFrameEnumerator = ExpandedSpotlightTabbedWidgets.GetEnumerator();
			foreach (Widget widget in BodyWidgets)
			{
				// Tabbed frames were built one per body widget, so MoveNext only fails if
				// BodyWidgets has grown since the frames were built.
				if (spotlightTabbedFrameEnumerator.MoveNext())
				{
					//Skip Assigning the widget out right or we will have two copies of the same
					//patient chart button.  Don't want this.  Again, the "Spotlight" widget has to be done in
					//a special custom way (see below).
					if (widget != spotlightFrameContent)
					{
						//Load the widget out into the frame, and set the visibility of the frame as necessary
						spotlightTabbedFrameEnumerator.Current.ContentFrameContent = widget;
						widget.View = WidgetView.TabbedWidget;
						spotlightTabbedFrameEnumerator.Current.ShowHeaderIcon = false;
						spotlightTabbedFrameEnumerator.Current.TabbedMode = true;

						//Assign the visible flag of the frame based on the visibility of the content
						SetFrameVisibilityForButtonOrTabbedMode(spotlightTabbedFrameEnumerator.Current);
					}
					else
					{
						if (!spotlightContentIsAlreadySet)
							SpotlightWidgetFrame.ContentFrameContent = spotlightFrameContent;

						(SpotlightWidgetFrame.ContentFrameContent as Widget).DoAction(CustomWidgetAction.SetSpotlightMode, new object[] { ColumnLayoutType.ExpandedSpotlightLayout });
						(SpotlightWidgetFrame.ContentFrameContent as Widget).View = WidgetView.Spotlight;
					}

					// The header icon is hidden for every tabbed frame, including the frame left
					// empty for the spotlighted widget.
					spotlightTabbedFrameEnumerator.Current.ShowHeaderIcon = false;
				}
			}

			//2. Update CLV variables to reflect that we are coming from this viewstate
			_lastUsedSpotlightLayoutType = ColumnLayoutType.ExpandedSpotlightLayout;
		}

		/// <summary>
		/// Clears any tooltips that might belong to buttons outside the spotlight center area
		/// when the mode transitions
		/// </summary>
		private void ClearAllVisuals()
		{
			//Clean up any patient context tooltip which might be left dangling unatached due to buttons switching
			foreach (Widget widget in BodyWidgets)
			{
				widget.ClearVisual();
			}

			//Clean up header and footer widgets
			if (HeaderWidget != null)
			{
				HeaderWidget.ClearVisual();
			}
			if (FooterWidget != null)
			{
				FooterWidget.ClearVisual();
			}

			// Hide context tooltip
			PatientContextTooltipSubscriberBehavior.Manager.TryHidePatientContextTooltip(true, _screenIdentifier, null);
		}

		/// <summary>
		/// Based on a frame element, popualte its visible flag base on the content visible flag
		/// </summary>
		/// <param name="frame">The frame which needs to update its visibility characteristics</param>
		private void SetFrameVisibilityForButtonOrTabbedMode(ContentFrameViewModel frame)
		{
			// This cast throws if a frame ever holds content that is not a Widget.
			Widget content = (Widget)frame.ContentFrameContent;
			if (content == null)
			{
				return;
			}
			else if (!content.MatchesContext(WidgetContext.SpotlightView))
			{
				// Widgets that are not spotlight-capable keep their slot but are collapsed, so the
				// slot positions stay aligned.
				frame.FrameVisibility = Visibility.Collapsed;
			}
			else
			{
				frame.FrameVisibility = Visibility.Visible;
			}
		}

		//Moves the widget currently in the spotlight back into an empty frame
		private void MoveSpotlightContentToEmptyFrame(bool isExpandedSpotlight)
		{
			//Get an empty frame to load the content into
			ContentFrameViewModel emptyFrame = null;

			WidgetView newWidgetView = WidgetView.Button;
			if (isExpandedSpotlight)
			{
				// This assumes exactly one tabbed frame is empty, the one vacated when the current
				// widget entered the spotlight. If none is empty, emptyFrame is null and the
				// following lines dereference it.
				emptyFrame = FindEmptyFrame(ExpandedSpotlightTabbedWidgets);
				newWidgetView = WidgetView.TabbedWidget;
				emptyFrame.TabbedMode = true;
			}
			else
			{
				emptyFrame = FindEmptyFrame(SpotlightLeftColumnWidgets);
				// The left column is searched first, then the right. The first empty frame found
				// gets the outgoing spotlight widget, so this depends on each layout leaving
				// exactly one slot empty.
				emptyFrame = (emptyFrame == null ? FindEmptyFrame(SpotlightRightColumnWidgets) : emptyFrame);
			}

			//Cast the content to a widget and remove from the spotlight widget frame, then load it into the empty frame
			Widget widget = (Widget)SpotlightWidgetFrame.ContentFrameContent;
			SpotlightWidgetFrame.ContentFrameContent = null;

			//Load the widget out into the frame, and set the visibility of the frame as necessary
			emptyFrame.ContentFrameContent = widget;
			emptyFrame.SetMinWidgetHeight(widget is IAmPriorityButtonWidget ? ((IAmPriorityButtonWidget)widget).MinHeight : 0);

			//Set the widget to button view
			widget.View = newWidgetView;
		}

		private ContentFrameViewModel FindEmptyFrame(ObservableCollection<ContentFrameViewModel> frames)
		{
			//Search across all frames until we find an empty frame to put an expanded widget back in on its return
			foreach (ContentFrameViewModel frame in frames)
			{
				if (frame.ContentFrameContent == null)
				{
					return frame;
				}
			}

			return null;
		}

		public void SetTransitionSafeContent(ContentFrameViewModel frame, bool showSafe)
		{
			if (frame.ContentFrameSafeContent != null)
			{
				// The showSafe request is honoured only when there is safe content to show.
				frame.ShowSafeContent = showSafe;
			}
			else
			{
				//In this case, there is no safe content, so it cannot be shown
				frame.ShowSafeContent = false;
			}
		}

		public ContentFrameViewModel FindFrameFromWidget(Widget widget)
		{
			switch (ActiveLayoutType)
			{
				case ColumnLayoutType.DashboardLayout:
					{
						foreach (WidgetColumnViewModel widgetColumn in DashboardColumns)
						{
							foreach (ContentFrameViewModel frame in widgetColumn.WidgetFrames)
							{
								if ((Widget)frame.ContentFrameContent == widget)
								{
									return frame;
								}
							}
						}
						return null;
					}

				case ColumnLayoutType.SpotlightLayout:
					{
						foreach (ContentFrameViewModel frame in SpotlightLeftColumnWidgets)
						{
							if ((Widget)frame.ContentFrameContent == widget)
							{
								return frame;
							}
						}

						foreach (ContentFrameViewModel frame in SpotlightRightColumnWidgets)
						{
							if ((Widget)frame.ContentFrameContent == widget)
							{
								return frame;
							}
						}
						return null;
					}

				case ColumnLayoutType.ExpandedSpotlightLayout:
					{
						foreach (ContentFrameViewModel frame in ExpandedSpotlightTabbedWidgets)
						{
							if ((Widget)frame.ContentFrameContent == widget)
							{
								return frame;
							}
						}
						return null;
					}

			}
			return null;
		}

		#endregion

		#region ViewModelBase Overrides

		public override void CleanUp()
		{
			// Cleanup is flagged under the lock before the timer is detached, so code that checks
			// IsCleanedUp under the same lock sees it set.
			lock (IsCleanedUp)
			{
				IsCleanedUp.Value = true;
			}

			if (_idleTimer != null)
			{
				_idleTimer.Stop();
				_idleTimer.Tick -= _idleTimer_Tick;
				_idleTimer = null;
			}
			// Once this reference is cleared, the spotlight grid-row properties and the switch
			// methods can no longer be used.
			_contextManager = null;
		}

		#endregion

		void _idleTimer_Tick(object sender, EventArgs e)
		{
			//If a spotlighted widget does not belong on the dashboard view, return to the dashboard on a timeout
			var spotlightedWidget = SpotlightWidgetFrame.ContentFrameContent;
			// Only a spotlighted widget that cannot appear on the dashboard triggers the return.
			// Any other widget stays in the spotlight, and the timer keeps ticking until the next
			// switch.
			if ((spotlightedWidget is Widget) && (!(spotlightedWidget as Widget).MatchesContext(WidgetContext.DashboardView)))
			{
				try { SwitchToDashboardLayout(null); }
				catch (System.InvalidOperationException) { /* Gracefully handle any exceptions thrown from SwitchToDashboardLayout which is called from a timer whose method may be called from a widget itself. Note that it should catch any and all db calls to CLF so any exception here is an indication of an ICUApp exception. */ }
			}
		}

		private void StartIdleTimer()
		{
			if (_idleTimer != null)
			{
				//If a "forever" interval is set (0 supplied from server), we aren't supposed to run the timer at all
				if (_idleTimer.Interval.TotalMinutes > 0)
				{
					_idleTimer.Start();
				}
			}
		}

		public void ResetIdleTimer()
		{
			if (_idleTimer != null)
			{
				// The timer is restarted only if it is already running, so activity while on the
				// dashboard never starts it.
				if (_idleTimer.IsEnabled)
				{
					_idleTimer.Stop();
					StartIdleTimer();
				}
			}
		}
	}
}
