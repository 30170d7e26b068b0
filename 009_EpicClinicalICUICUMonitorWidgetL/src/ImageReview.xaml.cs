using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Interaction logic for ImageReview.xaml
    /// </summary>
    public partial class ImageReview : Window
    {
        /// <summary>
        /// Stays false unless AcceptImage passes validation, so closing by any other route reports
        /// not accepted.
        /// </summary>
        private bool _accepted;

        /// <summary>
        /// The default document type
        /// </summary>
        private DocType _defaultDocType;

        /// <summary>
        /// Selected DocType
        /// </summary>
        private DocType _selectedDocType;

        /// <summary>
        /// True if we reviewed the document type
        /// </summary>
        private bool _validated;

        /// <summary>
        /// Delayed Timer for unfocus
        /// </summary>
        private DispatcherTimer _delayTimer;

        /// <summary>
        /// Ignore document type unfocus if it was caused by click
        /// </summary>
        private bool _ignoreClick;

        private bool _isDescriptionRequired;

        private bool _displayDescriptionRequired;

        private bool _displayDocumentTypeRequired = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public ImageReview()
        {
            InitializeComponent();
            // The handler is registered for every UIElement in the application, not just this
            // window, and each new ImageReview adds it again.
            EventManager.RegisterClassHandler(typeof(UIElement), AccessKeyManager.AccessKeyPressedEvent, new AccessKeyPressedEventHandler(OnAccessKeyPressed));
        }

        /// <summary>
        /// Set the image source
        /// </summary>
        public ImageSource ImageStream
        {
            set { reviewImage.Source = value; }
        }

        /// <summary>
        /// The document Types
        /// </summary>
        public List<DocType> DocTypes { get; set; }

        /// <summary>
        /// The Default doc type
        /// </summary>
        public DocType defaultDocType
        {
            set
            {
                if (value != null)
                {
                    DocTypeText.Text = value.Title;
                }
                else
                {
                    DocTypeText.Text = "";
                }
                // Setting this also marks the text as validated, so FindDocType skips searching
                // until the user edits the text.
                _defaultDocType = value;
                // The user will want this selected by default
                SelectedDocType = value;
                _validated = true;
            }
        }

        /// <summary>
        /// Selected Document Type
        /// </summary>
        public DocType SelectedDocType
        {
            get { return _selectedDocType; }
            set
            {
                // The required icon tracks the selection: hidden when a type is chosen, shown when
                // it is cleared.
                _selectedDocType = value;
                if (_selectedDocType != null)
                {
                    DisplayDocumentTypeRequired = false;
                }
                else
                {
                    DisplayDocumentTypeRequired = true;
                }
            }
        }

        /// <summary>
        /// Enter commment
        /// </summary>
        public string Description
        {
            get { return DescriptionText.Text; }
        }

        /// <summary>
        /// True if user accepted before closing
        /// </summary>
        public bool Accepted
        {
            get { return _accepted; }
        }

        public bool DisplayDocumentTypeRequired
        {
            get { return _displayDocumentTypeRequired; }
            set
            {
                _displayDocumentTypeRequired = value;
                if (_displayDocumentTypeRequired)
                {
                    DocumentTypeRequiredIcon.Visibility = Visibility.Visible;
                }
                else
                {
                    DocumentTypeRequiredIcon.Visibility = Visibility.Hidden;
                }
            }
        }

        public bool IsDescriptionRequired
        {
            get { return _isDescriptionRequired; }
            set
            {
                _isDescriptionRequired = value;
                // Turning the requirement on or off also shows or hides the required icon straight
                // away.
                DisplayDescriptionRequired = _isDescriptionRequired;

            }
        }

        public bool DisplayDescriptionRequired
        {
            get { return _displayDescriptionRequired; }
            set
            {
                _displayDescriptionRequired = value;
                if (_displayDescriptionRequired)
                {
                    DescriptionRequiredIcon.Visibility = Visibility.Visible;
                }
                else
                {
                    DescriptionRequiredIcon.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Accept the image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Accept_Click(object sender, RoutedEventArgs e)
        {
            AcceptImage();
        }

        /// <summary>
        /// Accept the image, display an error if required information is not filled out
        /// </summary>
        private void AcceptImage()
        {
            string error = "";
            TextBox invalidTextBox = null;

            // Only an exactly empty description fails; whitespace alone is accepted.
            if (IsDescriptionRequired && DescriptionText.Text == "")
            {
                invalidTextBox = DescriptionText;
                error += "\n - " + Properties.Resources.NoDescription;
            }

            // Checked after the description so that, when both are missing, the document type is
            // listed first and gets focus.
            if (SelectedDocType == null)
            {
                invalidTextBox = DocTypeText;
                error = "\n - " + Properties.Resources.NoDocumentType + error;
            }

            if (error != "")
            {
                // The resource headers go in front of the collected list, which already starts
                // with a line break per field.
                error = Properties.Resources.MissingRequiredFields + "\n\n" + Properties.Resources.CompleteFollowingFields + error;
                MessageBox.Show(error, Properties.Resources.ImageReview, MessageBoxButton.OK, MessageBoxImage.Error);
                invalidTextBox.Focus();
            }
            else
            {
                _accepted = true;
                Close();
            }
        }

        /// <summary>
        /// Close the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            _accepted = false;
            Close();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Accomodate Win10 invisible borders that are larger in width
            var point = DescriptionText.TransformToAncestor(this).Transform(new Point(0, 0));
            // Width is the window width minus the box's left offset and the frame thicknesses on
            // both sides, less a 4 pixel margin.
            DescriptionText.Width = e.NewSize.Width - point.X - (2 * SystemParameters.ResizeFrameVerticalBorderWidth) - (SystemParameters.WindowNonClientFrameThickness.Right) -
                (SystemParameters.WindowNonClientFrameThickness.Left) - 4;
        }

        /// <summary>
        /// Handle access key events so that alt key no longer shows the menus, but escape / enter still work
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Method body doesn't use 'sender'")]
        private static void OnAccessKeyPressed(object sender, AccessKeyPressedEventArgs e)
        {
            // Return and Escape are left alone so default and cancel buttons still respond.
            if (Keyboard.IsKeyDown(Key.Return) || Keyboard.IsKeyDown(Key.Escape))
            {
                return;
            }
            // Only unhandled, unscoped access keys pressed without Alt are swallowed, which hides
            // access key underlines on a bare key.
            if (!e.Handled && e.Scope == null && e.Target == null && (Keyboard.Modifiers & ModifierKeys.Alt) != ModifierKeys.Alt)
            {
                e.Target = null;
                e.Handled = true;
            }
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Method body doesn't use 'sender'")]
        private void DocTypeText_GotFocus(object sender, RoutedEventArgs e)
        {
            // The icon is hidden while editing; LostFocus or a selection change decides whether it
            // returns.
            DisplayDocumentTypeRequired = false;
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Method body doesn't use 'sender'")]
        private void DocTypeText_LostFocus(object sender, RoutedEventArgs e)
        {
            if (DocTypeText.Text == "")
            {
                // Empty text can be validated immediately
                _validated = true;
                // Clearing the text clears the selection, which brings the required icon back.
                SelectedDocType = null;
            }
            else
            {
                // The lookup button uses the same function as this one, however they both raise this event,
                // This code flow of this function uses a bunch of GUI objects so it doesn't work in different
                // threads and stopping both threads at this critical phase doesn't make sense either.
                // This ignore the click if it happens within 100ms (that should be roughly as fast as GUI flows),
                if (SelectedDocType == null || DocTypeText.Text != SelectedDocType.Title)
                {
                    // Do not display the required dialog if document is being validated
                    _ignoreClick = true;
                    // A new timer replaces the reference each time; Delayed clears the flag after
                    // 100 ms so a lookup click that also caused this focus loss does not open the
                    // search twice.
                    _delayTimer = new DispatcherTimer();
                    _delayTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
                    _delayTimer.Tick += Delayed;
                    _delayTimer.Start();

                    FindDocType();
                }
            }
        }

        /// <summary>
        /// Timer for lost focus on document type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Method body doesn't use 'sender'")]
        private void Delayed(object sender, EventArgs e)
        {
            if (_delayTimer != null)
            {
                _delayTimer.Stop();
                _delayTimer = null;
                _ignoreClick = false;
            }
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Method body doesn't use 'sender'")]
        private void DocTypeText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.F5)
            {
                FindDocType();
            }
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Method body doesn't use 'sender'")]
        private void DocTypeText_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Any edit that makes the text differ from the selected title forces a new search next
            // time.
            if (SelectedDocType == null
                || (SelectedDocType != null && DocTypeText.Text != SelectedDocType.Title))
            {
                _validated = false;
            }
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Method body doesn't use 'sender'")]
        private void DocTypeLookup_Click(object sender, RoutedEventArgs e)
        {
            if (!_ignoreClick)
            {
                FindDocType();
            }
        }

        /// <summary>
        /// Search for a document type
        /// </summary>
        private void FindDocType()
        {
            // With no document types the text is cleared and nothing can be selected, so Accept
            // will report a missing type.
            if (DocTypes.Count != 0)
            {
                List<DocType> searchResults = new List<DocType>();
                // if we haven't validated it, search
                if (!_validated)
                {
                    // Already validated text skips the search and goes straight to the lookup
                    // list, so the button always opens the list then.
                    searchResults = Search(DocTypeText.Text);
                }

                // If we only have one result, set that as our doc type
                if (searchResults.Count == 1)
                {
                    // A single match is taken without a dialog.
                    SelectedDocType = searchResults[0];
                }
                else
                {
                    // 0 or multi results, trigger lookup window
                    DocTypeSelect docTypeSelect = new DocTypeSelect();

                    // Favor the doc type that the user has selected rather than the default
                    if (SelectedDocType != null)
                    {
                        // Want to highlight this UI element
                        docTypeSelect.DefaultDocType = SelectedDocType;
                    }
                    else
                    {
                        // The list dialog highlights the current selection, or the default if none
                        // is chosen.
                        docTypeSelect.DefaultDocType = _defaultDocType;
                    }

                    if (searchResults.Count == 0)
                    {
                        // With no matches the full list is offered rather than an empty one.
                        docTypeSelect.DocTypes = DocTypes;
                    }
                    else
                    {
                        docTypeSelect.DocTypes = searchResults;
                    }

                    docTypeSelect.ShowDialog();

                    // Cancelling the list keeps the previous selection.
                    if (docTypeSelect.SelectedDocType != null)
                    {
                        SelectedDocType = docTypeSelect.SelectedDocType;
                    }
                }

                // Update the text box
                if (SelectedDocType != null)
                {
                    DocTypeText.Text = SelectedDocType.Title;
                }
                else
                {
                    DocTypeText.Text = "";
                }
                _validated = true;
            }
            else
            {
                DocTypeText.Text = "";
                _validated = true;
            }
        }

        /// <summary>
        /// Search DocTypes for matching params
        /// </summary>
        /// <param name="text">String to search DocType for</param>
        /// <returns>A List of DocTypes that match</returns>
        private List<DocType> Search(string text)
        {
            // Split by space
            char[] delimiter = { ' ' };
            // Matching is case-insensitive; repeated spaces produce empty terms, which match any
            // word.
            string[] params2Match = text.ToUpper().Split(delimiter);

            bool idSearch = false;
            int id = 0;

            if (params2Match.Length == 1 && !String.IsNullOrWhiteSpace(params2Match[0]))
            {
                // A single numeric term is also tried as an ID, e.g. "12" matches a type whose Id
                // parses to 12 as well as titles with a word starting "12".
                idSearch = int.TryParse(params2Match[0], out id);
            }

            List<DocType> conv = new List<DocType>();
            foreach (DocType doc in DocTypes)
            {
                bool idMatched = false;
                if (idSearch)
                {
                    int docId;
                    // Ids that are not integers never match by ID but can still match by title or
                    // abbreviation.
                    bool intParsed = int.TryParse(doc.Id, out docId);
                    if (intParsed && docId == id)
                    {
                        conv.Add(doc);
                        idMatched = true;
                    }
                }

                // A document is added at most once even if ID, title and abbreviation all match.
                if (!idMatched)
                {
                    // split each DocType and compare against params
                    string[] titleString = doc.Title.ToUpper().Split(delimiter);
                    string[] abbrString = doc.Abbr.ToUpper().Split(delimiter);

                    // If multiple parameters, compare each parameter to split string
                    if (StringsMatch(titleString, params2Match))
                    {
                        conv.Add(doc);
                    }
                    else if (StringsMatch(abbrString, params2Match))
                    {
                        conv.Add(doc);
                    }
                }
            }

            return conv;
        }

        /// <summary>
        /// Compare an array of strings to another array of string
        /// </summary>
        /// <param name="baseString">Base string that you compare against</param>
        /// <param name="stringToCompare">String to compare against base</param>
        /// <returns>True if stringToCompare matches all elements in base string</returns>
        private bool StringsMatch(string[] baseString, string[] stringToCompare)
        {
            // More search terms than words means some word would have to satisfy two terms, so it
            // fails early.
            if (stringToCompare.Length > baseString.Length)
            {
                return false;
            }

            // Each term must be a prefix of some word, e.g. "CH X" matches "Chest X-Ray"; several
            // terms may use the same word.
            for (int paramCount = 0; paramCount < stringToCompare.Length; paramCount++)
            {
                bool found = false;
                int param = stringToCompare[paramCount].Length;
                for (int str = 0; str < baseString.Length && !found; str++)
                {
                    // copmare substring to the param
                    if ((baseString[str].Length >= param)
                        && (baseString[str].Substring(0, param) == stringToCompare[paramCount]))
                    {
                        found = true;
                    }
                }
                // if we couldn't find the param, then this doc type doesn't match
                if (!found)
                {
                    return false;
                }
            }
            return true;
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Method body doesn't use 'sender'")]
        private void DescriptionText_GotFocus(object sender, RoutedEventArgs e)
        {
            DisplayDescriptionRequired = false;
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Method body doesn't use 'sender'")]
        private void DescriptionText_LostFocus(object sender, RoutedEventArgs e)
        {
            // The icon returns on leaving only when a description is required and the box is still
            // empty.
            DisplayDescriptionRequired = IsDescriptionRequired && (DescriptionText.Text == "");
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification =
            "Method body doesn't use 'sender'")]
        private void DescriptionText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return in the description runs the same validation as the Accept button.
                AcceptImage();
            }
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification =
            "Method body doesn't use 'sender'")]
        private void TextBox_SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            // Find the TextBox
            TextBox textBox = (TextBox)sender;
            // The first click only focuses the box and leaves selection to GotKeyboardFocus's
            // select-all; later clicks place the caret as usual.
            if (textBox != null && !textBox.IsKeyboardFocusWithin)
            {
                e.Handled = true;
                textBox.Focus();
            }
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification =
            "Method body doesn't use 'sender' or 'e'")]
        private void TextBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SelectTextBox((TextBox)sender);
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification =
                    "Method body doesn't use 'sender' or 'e'")]
        private void TextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            SelectTextBox((TextBox)sender);
        }

        private void SelectTextBox(TextBox senderTextBox)
        {
            if (senderTextBox != null)
            {
                senderTextBox.SelectAll();
            }

        }
    }
}
