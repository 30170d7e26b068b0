using System.Diagnostics.CodeAnalysis;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View model for content row. Used to pass down settings to various content row properties
    /// </summary>
    public class PAFContentRow : ViewModelBase
    {
        private string _Content;
        ///<summary>the content of the row</summary>
        public string Content 
        { 
            get { return _Content; }
            set { _Content = value; Notify(nameof(Content)); }
        }

        private string _Tooltip;
        /// <summary>The row tooltip</summary>
        public string Tooltip
        {
            get { return _Tooltip; }
            set { _Tooltip = value; Notify(nameof(Tooltip)); }
        }

        private System.Windows.Media.Color _StyledBackgroundColor = System.Windows.Media.Colors.Transparent;
        /// <summary>
        /// the background color of the Control
        /// this is not affected by any user settings
        /// It only reflects colors set by the administrator
        /// </summary>
        public System.Windows.Media.Color StyledBackgroundColor
        {
            get { return _StyledBackgroundColor; }
            internal set
            {
                _StyledBackgroundColor = value;
                Notify(nameof(StyledBackgroundColor));
                // Transparent is the marker for "no administrator colour". Any colour equal to
                // Transparent counts as unset.
                Notify(nameof(HasStyledBackgroundColor));
            }
        }

        public bool HasStyledBackgroundColor { get { return StyledBackgroundColor != System.Windows.Media.Colors.Transparent; } }

        private System.Windows.Media.Color _StyledForegroundColor = System.Windows.Media.Colors.Transparent;
        /// <summary>
        /// The foreground text color of the patient header cell.
        /// This is not affected by user settings
        /// It only reflects colors set by the administrator.
        /// </summary>
        public System.Windows.Media.Color StyledForegroundColor
        {
            get { return _StyledForegroundColor; }
            internal set
            {
                _StyledForegroundColor = value;
                Notify(nameof(StyledForegroundColor));
                Notify(nameof(HasStyledForegroundColor));
            }
        }

        public bool HasStyledForegroundColor { get { return StyledForegroundColor != System.Windows.Media.Colors.Transparent; } }

        private System.Windows.FontWeight _StyledFontWeight = System.Windows.FontWeights.Regular;
        /// <summary>
        /// The Font Weight of the patient header cell
        /// User settings will turn this color into bold (or whatever the user has selected)
        /// </summary>
        public System.Windows.FontWeight StyledFontWeight
        {
            get { return _StyledFontWeight; }
            internal set
            {
                _StyledFontWeight = value;
                Notify(nameof(StyledFontWeight));
            }
        }

        private System.Windows.FontStyle _StyledFontStyle = System.Windows.FontStyles.Normal;
        /// <summary>
        /// The Font Style of the patient header cell
        /// User settings will turn this color into bold (or whatever the user has selected)
        /// </summary>
        public System.Windows.FontStyle StyledFontStyle
        {
            get { return _StyledFontStyle; }
            internal set
            {
                _StyledFontStyle = value;
                Notify(nameof(StyledFontStyle));
            }
        }


        private string _ContentHighlight;
        /// <summary> Content Highlight </summary>
        public string ContentHighlight
        {
            get { return _ContentHighlight; }
            set 
            { 
                _ContentHighlight = value; 
                Notify(nameof(ContentHighlight));
                Notify(nameof(HasContentHighlight));
            }
        }

        /// <summary>
        /// A null highlight is not equal to the default string, so it counts as having a highlight.
        /// </summary>
        public bool HasContentHighlight { get { return ContentHighlight != PAFViewModel.DEFAULT_CONTENT_HIGHLIGHT; } }


        private System.Windows.TextWrapping _WrapText;
        /// <summary>Wrap text property, Will be used to set the wrapping applied to the Text block.</summary>
        public System.Windows.TextWrapping WrapText
        {
            get { return _WrapText; }
            set { _WrapText = value; Notify(nameof(WrapText)); }
        }

        private System.Windows.TextTrimming _TrimText;
        ///<summary>Trim text property, Will be used to set the trimming applied to the Text block.</summary>
        public System.Windows.TextTrimming TrimText
        {
            get { return _TrimText; }
            set { _TrimText = value; Notify(nameof(TrimText)); }
        }

        /// <summary>
        /// Free the memory held by this class
        /// </summary>
        public override void CleanUp()
        {}
    }
}
