/*
 * Turns an alert notification model into display-ready state for a WPF view. The model constructor
 * copies the alert fields, derives a display label and abnormal/critical flags from them, and
 * starts a background download of the waveform image at two widths. Read-only properties then
 * combine these fields with the inherited patient association to decide which warnings and value
 * details a view shows. The derived values are computed once in the constructor, so later changes
 * to SourceName, AlertEventType or Abnormality do not update EventOrSourceDisplayText, IsAbnormal
 * or IsCritical. The waveform images are set after the constructor has returned, as each request
 * finishes.
 */
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using System.Windows;
using System.Windows.Media;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
	#region Public Classes
	public class AlertNotificationViewModel : BaseUserNotificationViewModel
	{
        #region Public Fields

        /// <summary>
        /// Registered with no metadata, so an IsExpanded that was never set reads as false, the
        /// default for bool.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(AlertNotificationViewModel), null);

        #endregion

        #region Public Properties

        public List<LoadUserNotificationResponse.AlertAction> Actions { get; set; }
        public string AlertType { get; set; }
        public string AlertEventType { get; set; }
        public string Value { get; set; }
        public string SourceName { get; set; }
        public string UnitsName { get; set; }
        public string Abnormality { get; set; }
        public string ReferenceRange { get; set; }
        public string DeviceName { get; set; }
        public string EventOrSourceDisplayText { get; set; }

        /// <summary>
        /// Copied from the model, and only used by ConflictingPatientInformationWarning when the
        /// notification has no associated patient.
        /// </summary>
        public bool HasPatientMismatch { get; set; }

        // This indicates an abnormal value
        public bool IsAbnormal { get; set; }

        // This indicates a critical/panic value
        public bool IsCritical { get; set; }

        //Waveform URL
        public string WaveformURL { get; set; }
        public string WaveformFilename { get; set; }
        public double WaveformWidth { get; set; }
        public double WaveformHeight { get; set; }
        public ImageSource WaveformImageInline { get; set; }
        public ImageSource WaveformImageExpanded { get; set; }
        #endregion

        #region Inherited From BaseNotificationViewModel
        #endregion

        #region Inherited From BaseUserNotificationViewModel
        #endregion

        #region Encapsulated Public Properties
        /// <summary>
        /// Returns the formatted device warning only when all three conditions hold: no patient is
        /// associated, the alert is physiological or of type PatientAlert, and DeviceName is
        /// non-empty. Every other case yields an empty string, which a view can treat as no
        /// warning.
        /// </summary>
        public virtual string DeviceAssociationWarning
        {
            get
            {
                if (!this.HasAssociatedPatient)
                {
                    if (this.IsPhysiologicalAlert || this.NotificationType == UserNotificationType.PatientAlert)
                    {
                        if (!string.IsNullOrEmpty(this.DeviceName))
                        {
                            return String.Format(Resources.Alert_DeviceAssnWarningMessage, this.DeviceName.ToString());
                        }
                    }
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Non-empty only when no patient is associated and the model reported a mismatch; a
        /// mismatch on a notification that has a patient produces no warning.
        /// </summary>
        public string ConflictingPatientInformationWarning
        {
            get
            {
                if (!this.HasAssociatedPatient && this.HasPatientMismatch)
                {
                    return Resources.Alert_PatientMismatchWarning;
                }
                
                return String.Empty;
            }            
        }

        public bool IsPhysiologicalAlert
        {
            get
            {
                // The AlertType code is compared as exact text, so variants such as " 1" or "01"
                // do not count.
                return (this.AlertType == "1");
            }
        }

        public bool ShouldShowValue
        {
            get
            {
                // Both the source label and the value must contain non-whitespace text, so an
                // alert with a value but no source name shows no value.
                return (this.IsPhysiologicalAlert && !string.IsNullOrWhiteSpace(SourceName) && !string.IsNullOrWhiteSpace(Value));
            }
        }

        public bool ShouldShowReferenceRange
        {
            get
            {
                // Also requires ShouldShowValue, so a reference range is never shown without its
                // value.
                return (!string.IsNullOrWhiteSpace(ReferenceRange) && ShouldShowValue);
            }
        }
        public bool IsExpanded
        {
            get
            {
                return (bool)this.GetValue(IsExpandedProperty);
            }
            set
            {
                this.SetValue(IsExpandedProperty, value);
            }
        }

		#endregion

		#region Constructors and Destructors

		public AlertNotificationViewModel() 
			: base()
		{
		}

		public AlertNotificationViewModel(AlertNotificationModel model, NotificationConfigurationFactory.ConfigurationMap configurationMap)
			: base(model, configurationMap)
		{
            // NotificationType is assigned again here, after the base constructor already set it
            // from the same model.
            NotificationType = model.NotificationType;
            this.Actions = model.Actions;
            this.AlertType = model.AlertType;
            this.AlertEventType = model.AlertEventType;
            this.Value = model.Value;
            this.SourceName = model.SourceName;
            this.UnitsName = model.UnitsName;
            this.Abnormality = model.Abnormality;
            this.ReferenceRange = model.ReferenceRange;
            this.DeviceName = model.DeviceName;
            this.HasPatientMismatch = model.HasPatientMismatch;
            // These two calls read SourceName, AlertEventType and Abnormality, so they must stay
            // after those fields are copied.
            this.SetEventOrSourceDisplayText();
            this.SetAbnormalityFlags();

            //Waveform URL
            this.WaveformURL = model.WaveformURL;
            this.WaveformFilename = model.WaveformFilename;
            this.WaveformWidth = model.WaveformWidth;
            this.WaveformHeight = model.WaveformHeight;
            // Runs after WaveformURL is set; the call is not awaited, so the constructor returns
            // while the images are still loading.
            this.LoadWaveformImage();
        }
        #endregion

        #region Public Methods
        #endregion

        #region Private Methods
        /// <summary>
        /// Prefers SourceName over AlertEventType; for example, SourceName "  " with AlertEventType
        /// "X" yields "X". If both are blank, the property keeps its previous value, which is null
        /// for a new instance.
        /// </summary>
        private void SetEventOrSourceDisplayText()
        {
            if (!string.IsNullOrWhiteSpace(this.SourceName))
            {
                this.EventOrSourceDisplayText = this.SourceName ?? "";
            }
            else if (!string.IsNullOrWhiteSpace(this.AlertEventType))
            {
                this.EventOrSourceDisplayText = this.AlertEventType ?? "";
            }
        }

        /// <summary>
        /// Sets at most one flag per call: codes 2, 4 and 5 set IsAbnormal, codes 3, 6 and 7 set
        /// IsCritical, and any other code, including blank, leaves both false.
        /// </summary>
        private void SetAbnormalityFlags()
        {
            // If the tag isn't empty...
            if(!string.IsNullOrWhiteSpace(this.Abnormality))
            {
                // Flag the content based on the value sent from the server.
                switch(this.Abnormality) 
                {
                    case "2":
                    case "4":
                    case "5":
                        this.IsAbnormal = true;
                        break;

                    case "3":
                    case "6":
                    case "7":
                        this.IsCritical = true;
                        break;
                }
            }
        }

        #region Waveform handling
        /// <summary>
        /// Does nothing when WaveformURL is blank. Otherwise it requests the inline image with
        /// maxWidth 400, then the expanded image at 95% of the primary screen width, so a screen
        /// 1920 pixels wide gives maxWidth=1824. The parameter is appended with '&amp;', so the URL
        /// is expected to already carry a query string. A failure callback clears only its own
        /// image.
        /// </summary>
        private async void LoadWaveformImage()
        {
            if(!string.IsNullOrWhiteSpace(this.WaveformURL))
            {
                try
                {
                    // Request the inline and the expanded size separately. We'll explicitly clear the matching
                    // image when it doesn't load.
                    ImageLoadArgs imageLoadArgs = new ImageLoadArgs()
                    {
                        ImageURI = String.Format("{0}&maxWidth={1}", this.WaveformURL, 400),
                        HttpImageLoadFailureCallback = (_, e) => { WaveformImageInline = null; }
                    };

                    // Awaiting here means the expanded request starts only after the inline
                    // request has finished.
                    this.WaveformImageInline = await ImageLoader.LoadImageAsync(imageLoadArgs);

                    // The width is a double, so a fractional result such as 1366 × 0.95 = 1297.7
                    // is sent as is.
                    imageLoadArgs = new ImageLoadArgs()
                    {
                        ImageURI = String.Format("{0}&maxWidth={1}", this.WaveformURL, SystemParameters.PrimaryScreenWidth * 0.95),
                        HttpImageLoadFailureCallback = (_, e) => { WaveformImageExpanded = null; }
                    };

                    this.WaveformImageExpanded = await ImageLoader.LoadImageAsync(imageLoadArgs);
                }
                catch
                {
                    // An exception from either request clears both images, including an inline
                    // image that had already loaded.
                    this.WaveformImageInline = null;
                    this.WaveformImageExpanded = null;
                }
            }
            return;
        }
        #endregion
        #endregion
    }
	#endregion
}
