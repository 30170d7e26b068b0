using Epic.Clinical.ICU.ICUMonitor.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// This class contains data that would be need by the PAF view.
    /// The logic which creates the PAF viewmodels pushes the information in this class into the child classes.
    /// </summary>
    public class PAFViewModel : ViewModelBase
    {
        /// <summary>
        /// When ContentHighlight equals this value, the cell counts as having no highlight, and the
        /// administrator style is applied.
        /// </summary>
        internal const string DEFAULT_CONTENT_HIGHLIGHT = "Base";

        private System.Windows.Media.Color _StyledBackgroundColor = System.Windows.Media.Colors.Transparent;
        /// <summary>
        /// the background color of the Control
        /// this is not affected by any user settings
        /// It only reflects colors set by the administrator
        /// </summary>
        public System.Windows.Media.Color StyledBackgroundColor
        {
            get { return _StyledBackgroundColor; }
            // The setter pushes each value down to every content row, because the rows bind to
            // their own copies.
            private set
            {
                _StyledBackgroundColor = value;
                Notify(nameof(StyledBackgroundColor));
                // Need this here to propogate when changed externally.
                if (ColumnData != null)
                {
                    foreach (var content in ColumnData)
                    {
                        content.StyledBackgroundColor = value;
                    }
                }
            }
 
        }

        private System.Windows.Media.Color _StyledForegroundColor = System.Windows.Media.Colors.Transparent;
        /// <summary>
        /// The foreground text color of the patient header cell.
        /// This is not affected by user settings
        /// It only reflects colors set by the administrator.
        /// </summary>
        public System.Windows.Media.Color StyledForegroundColor
        {
            get { return _StyledForegroundColor; }
            private set
            {
                _StyledForegroundColor = value;
                Notify(nameof(StyledForegroundColor));
                // Need this here to propogate when changed externally.
                if (ColumnData != null)
                {
                    foreach (var content in ColumnData)
                    {
                        content.StyledForegroundColor = value;
                    }
                }
            }
        }

        private System.Windows.FontWeight _StyledFontWeight = System.Windows.FontWeights.Regular;
        /// <summary>
        /// The Font Weight of the patient header cell
        /// User settings will turn this color into bold (or whatever the user has selected)
        /// </summary>
        public System.Windows.FontWeight StyledFontWeight
        {
            get { return _StyledFontWeight; }
            private set
            {
                _StyledFontWeight = value;
                Notify(nameof(StyledFontWeight));
                // Need this here to propogate when changed externally.
                if (ColumnData != null)
                {
                    foreach (var content in ColumnData)
                    {
                        content.StyledFontWeight = value;
                    }
                }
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
            private set
            {
                _StyledFontStyle = value;
                Notify(nameof(StyledFontStyle));
                // Need this here to propogate when changed externally.
                if (ColumnData != null)
                {
                    foreach (var content in ColumnData)
                    {
                        content.StyledFontStyle = value;
                    }
                }
            }
        }

        /// <summary>
        /// Example: 0x0000FF gives R=255, G=0, B=0 (red), because the red byte is the low byte.
        /// </summary>
        private System.Windows.Media.Color GetColorFromCode(int colorCode, byte alpha = 255)
        {
            var toReturn = new System.Windows.Media.Color();

            //format is BBGGRR, hex encoded with leading zeros.
            int red = colorCode & 0xFF;
            int green = (colorCode >> 8) & 0xFF;
            int blue = (colorCode >> 16) & 0xFF;
            toReturn.A = alpha;
            toReturn.R = (byte)red;
            toReturn.G = (byte)green;
            toReturn.B = (byte)blue;

            return toReturn;
        }

        /// <summary>
        /// Apply styling secified in the server response to the PAF cells
        /// </summary>
        /// <param name="style">The Design Control Style Record</param>
        public void ApplyStyle(String style)
        {
            // Each flag stays true unless its part of the style is applied. Anything left on is
            // reset at the end, so old styling never carries over from an earlier call.
            bool italicsOff = true;
            bool boldOff = true;
            bool textColorOff = true;
            bool backgroundColorOff = true;

            //format is BGColor^TextColor^Bold^Italic where BGColor and TextColor are the RGB Code 
            if (!HasContentHighlight)
            {
                // A null style throws here. Missing trailing parts are guarded by length checks.
                // Example: "16711680^^1" gives a blue background, a transparent foreground, bold,
                // and normal style.
                string[] styles = style.Split('^');
                int colorCode;
                if (!String.IsNullOrEmpty(styles[0]))
                {
                    if (!Int32.TryParse(styles[0], out colorCode))
                        colorCode = 0;
                    StyledBackgroundColor = GetColorFromCode(colorCode);
                    backgroundColorOff = false;
                }
                if (styles.Length > 1 && !String.IsNullOrEmpty(styles[1]))
                {
                    if (!Int32.TryParse(styles[1], out colorCode))
                        colorCode = 0;
                    StyledForegroundColor = GetColorFromCode(colorCode);
                    textColorOff = false;
                }

                int boldValue;
                if (styles.Length > 2 && !String.IsNullOrEmpty(styles[2]) && Int32.TryParse(styles[2], out boldValue) && boldValue > 0)
                {
                    StyledFontWeight = System.Windows.FontWeights.Bold;
                    boldOff = false;
                }

                int italicsValue;
                if (styles.Length > 3 && !String.IsNullOrEmpty(styles[3]) && Int32.TryParse(styles[3], out italicsValue) && italicsValue > 0)
                {
                    StyledFontStyle = System.Windows.FontStyles.Italic;
                    italicsOff = false;
                }
            }

            // The reset here uses Normal, while the field starts out as Regular.
            if (boldOff)
                StyledFontWeight = System.Windows.FontWeights.Normal;
            if (italicsOff)
                StyledFontStyle = System.Windows.FontStyles.Normal;
            if (textColorOff)
                StyledForegroundColor = System.Windows.Media.Colors.Transparent;
            if (backgroundColorOff)
                StyledBackgroundColor = System.Windows.Media.Colors.Transparent;

        }

        ///<summary>the id from the Epic style record that is to be looked up to retrieve the style from the config file</summary>
        private String _TooltipID;
        public String TooltipID
        {
            get { return _TooltipID; }
            set { _TooltipID = value; Notify(nameof(TooltipID)); }
        }

        private String _LabelHighlight;
        public String LabelHighlight
        {
            get { return _LabelHighlight; }
            set { _LabelHighlight = value; Notify(nameof(LabelHighlight)); }
        }

        private System.Windows.TextTrimming _TrimText;
        ///<summary>Trim text property, Will be used to set the trimming applied to the Text block.</summary>
        public System.Windows.TextTrimming TrimText
        {
            get { return _TrimText; }
            set 
            { 
                _TrimText = value;
                // propagate down to our tablerows
                Notify(nameof(TrimText));
                if (ColumnData != null)
                {
                    foreach (var content in ColumnData)
                    {
                        content.TrimText = value;
                    }
                }
            }
        }

        private System.Windows.TextWrapping _WrapText;
        /// <summary>Wrap text property, Will be used to set the wrapping applied to the Text block.</summary>
        public System.Windows.TextWrapping WrapText
        {
            get { return _WrapText; }
            set 
            {
                _WrapText = value;
                // propagate down to our tablerows
                Notify(nameof(WrapText));
                if (ColumnData != null)
                {
                    foreach (var content in ColumnData)
                    {
                        content.WrapText = value;
                    }
                }
            }
        }

       
        private String _ContentHighlight;
        /// <summary>User setting for content highlight. Overrides the user settings.</summary>
        public String ContentHighlight 
        {
            get { return _ContentHighlight; }
            set 
            { 
                _ContentHighlight = value;
                // propagate down to our tablerows
                Notify(nameof(ContentHighlight));
                if (ColumnData != null)
                {
                    foreach (var content in ColumnData)
                    {
                        content.ContentHighlight = value;
                    }
                }
                // HasContentHighlight is private, so this notification is only for ApplyStyle's
                // later checks, and no binding can use it.
                Notify(nameof(HasContentHighlight));
            }
        }
        private Boolean HasContentHighlight { get { return ContentHighlight != DEFAULT_CONTENT_HIGHLIGHT; } }

        private List<PAFContentRow> _ColumnData;
        /// <summary>Content for the column</summary>
        public List<PAFContentRow> ColumnData 
        {
            get { return _ColumnData; }
            set 
            { 
                // A newly assigned list takes on every setting inherited so far. Rows added to the
                // same list later do not, until a setter runs again.
                _ColumnData = value;
                Notify(nameof(ColumnData));
                // need to set values to our child rows when we update here
                if (ColumnData != null)
                {
                    foreach (var content in ColumnData)
                    {
                        content.ContentHighlight = this.ContentHighlight;
                        content.Tooltip = this.Tooltip;
                        content.WrapText = this.WrapText;
                        content.TrimText = this.TrimText;
                        content.StyledBackgroundColor = StyledBackgroundColor;
                        content.StyledForegroundColor = StyledForegroundColor;
                        content.StyledFontStyle = StyledFontStyle;
                        content.StyledFontWeight = StyledFontWeight;
                    }
                }
            }
        }

        private bool _AllowLabelTextGrowth;
        ///<summary>allows the label text to grow in the event the content text does not fit on a single line</summary>
        public bool AllowLabelTextGrowth
        {
            get { return _AllowLabelTextGrowth; }
            set { _AllowLabelTextGrowth = value; Notify(nameof(AllowLabelTextGrowth)); }
        }

        private String _ColumnImageDescriptor;
        /// <summary>Image to display</summary>
        public String ColumnImageDescriptor 
        {
            get { return _ColumnImageDescriptor; }
            set 
            { 
                // if we have a null value then we set the show image to false if we don't then we set show image to true
                // we do this because in windows if you can't bind a null to a visibility then you must do your own
                // binding virtual class but it's easier to just click a switch if you. So much easier.
                if(value == null){
                    ShowImage = false;
                } else {
                    ShowImage = true;
                }
                _ColumnImageDescriptor = value;
                Notify(nameof(ColumnImageDescriptor));
            }
        }

        private bool _ShowImage;
        ///<summary>Will be used to set the visibility of the image</summary>
        public bool ShowImage 
        {
            get { return _ShowImage; }
            set { _ShowImage = value; Notify(nameof(ShowImage)); }
        }

        private string _Label;
        ///<summary>A verbose version of the content of this cell</summary>
        public string Label
        {
            get { return _Label; }
            set 
            {
                // just setting these as locals since when we call notify here our caller may or may not have finished
                // setting on us. So we don't bother propagating down, it's only a front end object.
                _Label = value; 
                Notify(nameof(Label));
                // ShowLabel is derived here, so setting ShowLabel directly is undone by the next
                // Label assignment.
                ShowLabel = !string.IsNullOrEmpty(value);
            }
        }

        private bool _ShowLabel;
        /// <summary>Determines whether or not we should show the label, true if the label is not empty</summary>
        public bool ShowLabel
        {
            get { return _ShowLabel; }
            set { _ShowLabel = value; Notify(nameof(ShowLabel)); }
        }

        private string _Layout;
        /// something that we need to load from the server, it contains the layout of the ??things?? in a FlowPattern Widget
        /// of which we optionally use in the PatientHeader, so we have to bring it along.
        public string Layout
        {
            get { return _Layout; }
            set { _Layout = value; Notify(nameof(Layout)); }
        }

        private string _Tooltip;
        /// <summary>Tooltip to use</summary>
        public string Tooltip
        {
            get { return _Tooltip; }
            set 
            { 
                _Tooltip = value; 
                // propagate down to our rows
                Notify(nameof(Tooltip));
                if (ColumnData != null)
                {
                    foreach (var content in ColumnData)
                    {
                        content.Tooltip = value;
                    }
                }
            }
        }


        private PAFPatientPhotoSpecification _PatientPhotoSpecification;
        /// <summary>
        /// False if general photo displays. True if Patient's Photo Displays
        /// </summary>
        public PAFPatientPhotoSpecification PatientPhotoSpecification
        {
            get { return _PatientPhotoSpecification; }
            set 
            { 
                _PatientPhotoSpecification = value;
                Notify(nameof(PatientPhotoSpecification));
            }
        }


        /// <summary>
        /// Free the memory held by this class
        /// </summary>
        public override void CleanUp()
        { }
    }     
}
