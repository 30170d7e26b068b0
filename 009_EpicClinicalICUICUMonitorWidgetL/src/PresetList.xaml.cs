using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.ViewModels;
using System.Collections.ObjectModel;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
  /// <summary>
  /// Interaction logic for PresetList.xaml
  /// </summary>
  public partial class PresetList : UserControl
  {
    public delegate void ResetTimer();
    public ResetTimer ResetTimerDelegate;
    
    public event EventHandler PresetSelected;
    public event EventHandler PresetDeleted;
    public event EventHandler PresetAdded;
    public Preset SelectedPreset;

    /// <summary>
    /// Bound as the input box MaxLength in the XAML, so names longer than 31 characters cannot be
    /// typed.
    /// </summary>
    public const int MAX_NAME_LENGTH = 31;
    public const int MAX_NUM_PRESETS = 8;
    public const int POPUP_TIMEOUT = 10;
    public bool CanClose;
    private bool ReturnedFromConfirmation;
    private PresetListViewModel _presetViewModel;
    private List<Preset> _reservedPresets;
    private PresetMessageType _messageType;

    public bool CloseFromMouseLeave
    {
      get { return _closeFromMouseLeave; }
      set { _closeFromMouseLeave = value; }
    }
    private bool _closeFromMouseLeave = true;

    private const int VerticalOffset = 40;

    /// <summary>
    /// Local variable showing whether the input box is open or not.
    /// </summary>
    private bool _inputBoxOpen;

    #region Public Properties
    /// <summary>
    /// Flag showing whether the input box is open or not.
    /// </summary>
    public bool InputBoxOpen
    {
      get { return _inputBoxOpen; }
      set { _inputBoxOpen = value; }
    }

    public bool IsBusy
    {    
        get
        {
          // Only RemoveButton_Click clears ReturnedFromConfirmation. An overwrite prompt therefore
          // does not count as busy, while a pending remove prompt does.
          return this.InputBoxOpen || !ReturnedFromConfirmation;
        }
    }
    #endregion Public Properties

    #region Constructors

    /// <summary>
    /// Base constructor for Preset list control.
    /// </summary>
    public PresetList()
    {
      InitializeComponent();

      // _presetViewModel stays null until Initialize runs. Only the EventArgs overload of
      // PresetList_SizeChanged checks for that.
      this.DataContext = new PresetListViewModel();
      this.ReturnedFromConfirmation = true;
    }


    /// <summary>
    /// Constructor for Preset list control that takes a List of Presets, a list of Preset names that
    /// the user is not allowed to remove, and the boolean value for whether the user is allowed to 
    /// delete a preset
    /// </summary>
    public PresetList(List<Preset> myPresets, List<Preset> reservedPresets, bool security)
    {
      InitializeComponent();

      // initialize list to a new list
      Initialize(myPresets, reservedPresets, security);

      this.ReturnedFromConfirmation = true;
      // Keeps the input box from disappearing when the window has no measure
      this.InputBox.MaxWidth = double.PositiveInfinity;
    }
    #endregion Constructors

    /// <summary>
    /// Reserved presets come first, in reservedPresets order, and only those also in myPresets. All
    /// others follow in myPresets order. A null myPresets gives an empty list. IsRemovable is
    /// written on the caller's instances.
    /// </summary>
    public void Initialize(List<Preset> myPresets, List<Preset> reservedPresets, bool security)
    {
      this._reservedPresets = reservedPresets;

      PresetListViewModel viewModel = new PresetListViewModel();
      viewModel.PresetEditSecurity = security;

      //Apply Sorting
      viewModel.PresetList = new ObservableCollection<Preset>();

      if (myPresets != null)
      {
        if (reservedPresets != null)
        {
          foreach (Preset preset in reservedPresets)
          {
            // Contains uses Preset's own equality, not the name comparison used by HasPreset.
            if (myPresets.Contains(preset))
            {
              preset.IsRemovable = false;
              viewModel.PresetList.Add(preset);
            }
          }
        }

        foreach (Preset preset in myPresets)
        {
          if (reservedPresets == null || !(reservedPresets.Contains(preset)))
          {
            preset.IsRemovable = security;   
            viewModel.AddNewPreset(preset);
          }
        }
      }

      viewModel.ShowNewButton = true;
      
      this.InputBoxOpen = false;
      this.CanClose = true;

      // Code-behind and bindings must share this one view model instance.
      DataContext = _presetViewModel = viewModel;
    }

    #region Event Handling

    #region Button Click Events
    private void NewButton_Click(object sender, RoutedEventArgs e)
    {
      NewButtonClicked();
    }

    private void NewButton_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
      // Handling the preview keeps the inner Button from seeing the press, so a mouse press opens
      // the box only here. NewButton_Click still covers keyboard activation. The Collapsed check
      // makes a repeat call do nothing.
      e.Handled = true;
      NewButtonClicked();
    }

    private void NewButtonClicked()
    {
      // Check to see if the Input box is closed.
      if (this.InputBox.Visibility == Visibility.Collapsed)
      {
        this.InputBox.IsEnabled = true;

        // Clear the input box
        this.InputBox.Text = "";

        // Hide the "New" button (Replace with input box).
        _presetViewModel.ShowNewButton = false;

        this.InputBoxOpen = true;
        this.InputBox.Visibility = System.Windows.Visibility.Visible;

        // Give the input box focus
        this.InputBox.Focus();

        // Keeps the popup open while a name is typed.
        this.CloseFromMouseLeave = false;
      }
    }
    #endregion

    private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      ListBox listBox = sender as ListBox;
      if (listBox.SelectedValue != null && e.AddedItems.Count > 0)
      {
        this.SelectedPreset = listBox.SelectedValue as Preset;
        OnPresetSelected(EventArgs.Empty);
        // Clearing the selection lets the same preset be picked again. The SelectionChanged this
        // raises has no added items and is ignored.
        listBox.SelectedValue = null;
      }
    }

    /// <summary>
    /// Event handler for <c>KeyDown</c> event for input box. When enter key is pressed, we add the preset.
    /// </summary>
    /// <param name="sender">Input Box.</param>
    /// <param name="e">KeyEventArgs instance containing the event data.</param>
    private void InputBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
      // Add the monitor to the list if the user hit the Enter key or tab key
      if (e.Key == Key.Return || e.Key == Key.Tab)
      {
        // Tab confirms as well. It is marked handled so focus does not move on.
        ConfirmAddPreset();
        e.Handled = true;
      }
      else if(e.Key == Key.Oem3)
      {
        e.Handled = true;
      }

      // Every key in the box restarts the timer, handled keys included.
      if (ResetTimerDelegate != null)
        ResetTimerDelegate();
    }

    /// <summary>
    /// Handler for the lost focus event.  Bascially causes the input box to revert back to the new button.
    /// </summary>
    /// <param name="sender">Sender from event.</param>
    /// <param name="e">RoutedEventArgs instance containing event data.</param>
    void InputBox_LostFocus(object sender, RoutedEventArgs e)
    {
      if (InputBox.Visibility == Visibility.Visible)
      {
        // While a message is shown, the New button stays hidden so the message keeps the space.
        if (!_presetViewModel.ShowMessage)
        {
          _presetViewModel.ShowNewButton = true;
        }
        this.InputBox.Visibility = Visibility.Collapsed;
        this.InputBoxOpen = false;
      }
    }

    private void PresetList_SizeChanged(object sender, EventArgs e)
    {
      //Adding a measure here fixes a strange bug where the input text box
      //disappears when the text is empty
      if (this._presetViewModel != null)
        if (this.InputBox.Visibility == System.Windows.Visibility.Collapsed)
          if (!_presetViewModel.ShowMessage)
          {
            _presetViewModel.ShowNewButton = true;
          }
      this.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
    }

    private void PresetList_SizeChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      //Adding a measure here fixes a strange bug where the input text box
      //disappears when the text is empty
      this.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
    }
    #endregion Event Handling

    #region Private Helper Methods

    private void ConfirmAddPreset()
    {
      string checkpreset = InputBox.Text;


      // A blank or whitespace name leaves SelectedPreset null, and AddPreset then only closes the
      // box.
      checkpreset = checkpreset.Trim();

      //ignore presets that are empty
      if (string.IsNullOrWhiteSpace(checkpreset))
        SelectedPreset = null;
      else
        SelectedPreset = new Preset(checkpreset);

      // Names are compared with ordinal, case-sensitive Equals, so "Bed" and "bed" are different
      // presets. Reserved names get an error and other existing names get an overwrite prompt.
      if (HasPreset(checkpreset))
      {
        if (IsReservedPreset(checkpreset))
          ShowReservedError();
        else
          ShowConfirmOverwrite();
      }
      else
        AddPreset();
    }

    private bool HasPreset(string checkpreset)
    {
      //check if there is an identical preset name
      foreach (Preset preset in _presetViewModel.PresetList)
        if (preset.PresetName.Equals(checkpreset))
          return true;

      return false;
    }

    private bool IsReservedPreset(string checkpreset)
    {
      if (_reservedPresets != null && _reservedPresets.Count > 0)
      {
        foreach (Preset preset in _reservedPresets)
          if (preset.PresetName.Equals(checkpreset))
            return true;
      }
      return false;
    }

    private void AddPreset()
    {      
      // add preset to end of preset list
      if (null != SelectedPreset)
      {
        // On the overwrite path, YESButton_Click removes the old entry before this check. A name
        // still listed shows the reserved-name message.
        if (HasPreset(SelectedPreset.PresetName))
        {
          ShowReservedError();
        }
        else
        {
          // PresetAdded fires before the list changes. Handlers read the new preset from
          // SelectedPreset.
          OnPresetAdded(EventArgs.Empty);
          _presetViewModel.AddNewPreset(SelectedPreset);
        }
      }

      // close input text box
      _presetViewModel.ShowNewButton = true;
      this.InputBox.Visibility = Visibility.Collapsed;
      this.InputBoxOpen = false;

      // dump input box text
      this.InputBox.Text = "";
    }

    private void ShowReservedError()
    {
      // Callers reach this only with a non-empty name, so SelectedPreset is not null here.
      string message = String.Format(Properties.Resources.PresetReservedError, (this.SelectedPreset).PresetName);

      this._messageType = PresetMessageType.ReservedError;
      this._presetViewModel.MessageText = message;
      this._presetViewModel.ShowMessage = true;
      this._presetViewModel.ShowConfirmationButtons = false;

      this.CanClose = true;
    }

    private void ShowConfirmOverwrite()
    {
      this._messageType = PresetMessageType.ConfirmOverwrite;
      string message = String.Format(Properties.Resources.PresetConfirmOverwrite, (this.SelectedPreset).PresetName);

      this._presetViewModel.MessageText = message;
      this._presetViewModel.ShowMessage = true;
      this.InputBox.IsEnabled = false;
      this._presetViewModel.ShowConfirmationButtons = true;
      this.PresetMessage.Focus();

      // Allow user to click confirmation buttons.
      this.CanClose = false;
    }
    #endregion Private Helper Methods


    #region Preset Button Clicked Functionality
    private void RemoveButton_Click(object sender, RoutedEventArgs e)
    {
      // The remove button's Content is bound to the preset name. PresetDeleted handlers and
      // RemovePreset therefore receive a new Preset carrying only that name.
      string preset = (sender as Button).Content as string;
      this.SelectedPreset = new Preset(preset);

      this._messageType = PresetMessageType.ConfirmRemove;
      string message = String.Format(Properties.Resources.PresetConfirmRemove, this.SelectedPreset.PresetName);
      this._presetViewModel.MessageText = message;
      this.InputBox.IsEnabled = false;
      _presetViewModel.ShowNewButton = false;
      this._presetViewModel.ShowMessage = true;
      this._presetViewModel.ShowConfirmationButtons = true;
      this.PresetMessage.Focus();

      // Allow user to click confirmation buttons.
      this.CanClose = false;
      //Dont let the mousedown actions from this button automatically close the popup.
      this.CloseFromMouseLeave = false;

      this.ReturnedFromConfirmation = false;
    }

    /// <summary>
    /// Serves both the remove and the overwrite prompt. PresetDeleted is raised and the entry
    /// removed in both cases. An overwrite then re-adds through AddPreset, which raises
    /// PresetAdded.
    /// </summary>
    private void YESButton_Click(object sender, RoutedEventArgs e)
    {
      this.Focus();
      this._presetViewModel.ShowMessage = false;

      OnPresetDeletion(EventArgs.Empty);

      _presetViewModel.RemovePreset(SelectedPreset);

      if (this._messageType == PresetMessageType.ConfirmOverwrite)
      {
        AddPreset();
      }

      this.ReturnedFromConfirmation = true;
      this.CanClose = true;
      this.CloseFromMouseLeave = false;
      _presetViewModel.ShowNewButton = true;
    }

    private void NOButton_Click(object sender, RoutedEventArgs e)
    {
      this.Focus();
      this._presetViewModel.ShowMessage = false;

      _presetViewModel.ShowNewButton = true;

      this.ReturnedFromConfirmation = true;
      this.CanClose = true;
      this.CloseFromMouseLeave = false;
    }
    #endregion Preset Button Clicked Functionality
    #region Event Handlers
    /// <summary>
    /// Raises the <c>PresetDeleted</c> event.
    /// </summary>
    /// <param name="e">Event Arguments.</param>
    private void OnPresetDeletion(EventArgs e)
    {
      if (PresetDeleted != null)
        PresetDeleted(this, e);
    }

    /// <summary>
    /// Raises the <c>PresetAdded</c> event.
    /// </summary>
    /// <param name="e">Event Arguments.</param>
    private void OnPresetAdded(EventArgs e)
    {
      if (PresetAdded != null)
        PresetAdded(this, e);
    }

    /// <summary>
    /// Raises the <c>PresetSelected</c> event.
    /// </summary>
    /// <param name="e">Event Arguments.</param>
    private void OnPresetSelected(EventArgs e)
    {
      if (PresetSelected != null)
        PresetSelected(this, e);
    }
    #endregion Event Handlers

    public void Hide()
    {
      this._presetViewModel.ShowMessage = false;
      this.CloseFromMouseLeave = true;
      if (InputBox.Visibility == Visibility.Visible)
      {
        InputBox.Visibility = Visibility.Collapsed;
        InputBoxOpen = false;
      }
      _presetViewModel.ShowNewButton = true;
    }
    private void UserControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
      Mouse.Capture(null);  // release mouse capture so other zoom controls mouse down event can fire.
    }
    private void UserControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      // A null NewFocus means focus left this window's elements, so the popup may close on mouse
      // leave again.
      if (e.NewFocus == null)
      {
        CloseFromMouseLeave = true;
      }
    }
  }
}
