/*
 * Extends the shared notification state with user, expiry and patient summary fields, and loads
 * the patient photo asynchronously once the model fields are in place. Ordering adds a final
 * tie-breaker on NotificationID after the base comparison, so notifications that match on
 * priority, time and patient are listed with the higher numeric ID first.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Services.WBS;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using Epic.Clinical.ICU.ServiceObjects;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
	#region Public Classes
	/// <summary>
	/// The BaseUserNotificationViewModel class defines the base notification that affects a specific user.
	/// </summary>
	public abstract class BaseUserNotificationViewModel : BaseNotificationViewModel
	{
		#region Private Fields
		#endregion

		#region Public Fields

		#endregion

		#region Public Properties

		// BaseUserNotificationData Fields
		public UserNotificationType NotificationType { get; set; }
		public string UserID { get; set; }
		public string NotificationID { get; set; }
		public string UUID { get; set; }
		public DateTime LocalExpireInstant { get; set; }

		// Patient Birds Eye fields
		public string PatientName { get; set; }
		public string PatientDemographics { get; set; }
		public string PatientLocation { get; set; }

		/// <summary>
		/// Describes the stored photo; LoadPhoto only requests it when FileName is non-blank.
		/// </summary>
		public BlobFile PatientPhotoFile { get; set; }

		/// <summary>
		/// Set by LoadPhoto after construction, with its own change notification, because the load
		/// finishes after the constructor returns.
		/// </summary>
		public ImageSource PatientPhoto { get; set; }
		#endregion

		#region Inherited From
		#endregion

		#region Inherited From
		#endregion

		#region Encapsulated Public Properties
		#endregion

		#region Constructors and Destructors

		public BaseUserNotificationViewModel() 
			: base()
		{
		}

		public BaseUserNotificationViewModel(BaseUserNotificationModel model, NotificationConfigurationFactory.ConfigurationMap configurationMap)
			: base(model, configurationMap)
		{
			//Initialization of base fields
			this.NotificationType = model.NotificationType;
			this.UserID = model.UserID;
			this.NotificationID = model.NotificationID;
			this.UUID = model.UUID;
			this.LocalExpireInstant = model.LocalExpireInstant;

			// Initialize the Patient fields
			this.PatientName = model.PatientName;
			this.PatientDemographics = model.PatientDemographics;
			this.PatientLocation = model.PatientLocation;

			//Patient Photo related fields
			this.PatientPhotoFile = model.PatientPhotoFile;

			// Called last because it checks HasAssociatedPatient, which reads the PatientID set by
			// the base constructor, and the PatientPhotoFile assigned just above. The call is not
			// awaited.
			LoadPhoto();
		}
		#endregion

		#region Public Methods
		#endregion

		#region Private Methods
		/// <summary>
		/// Only reaches the NotificationID comparison when the base comparison returned 0.
		/// </summary>
		public override int CompareTo(object obj)
		{
			//Call the base compareTo
			int sortResult = base.CompareTo(obj);

			//If a mismatch is found return
			if (sortResult != 0)
				return sortResult;

			BaseUserNotificationViewModel notification = obj as BaseUserNotificationViewModel;

			// final sort by notification id
			return this.GetSortResultBasedOnNotificationID(notification);
		}

		/// <summary>
		/// Parses both IDs as doubles and negates the comparison, so larger IDs sort first: "105"
		/// against "99" gives 1, negated to -1. If either ID is blank or does not parse, the result
		/// is 0 and the two stay tied.
		/// </summary>
		private int GetSortResultBasedOnNotificationID(BaseUserNotificationViewModel notification)
		{
			int result = 0;
			double currNotificationId;
			double otherNotificationId;

			if (!string.IsNullOrWhiteSpace(this.NotificationID) && !String.IsNullOrWhiteSpace(notification.NotificationID))
			{
				if (double.TryParse(this.NotificationID, out currNotificationId) && double.TryParse(notification.NotificationID, out otherNotificationId))
				{
					result = -1 * currNotificationId.CompareTo(otherNotificationId);
				}
			}

			return result;

		}

		private async void LoadPhoto()
        {            
			if (this.HasAssociatedPatient && !String.IsNullOrWhiteSpace(this.PatientPhotoFile?.FileName))
			{
				try
				{

					// Loads the file described by PatientPhotoFile as a PNG bitmap.
					LoadResult<BitmapSource> loadResult = await WBSDataManager.Instance.LoadPNGAsync(new BlobFileArgs() { FileInfo = this.PatientPhotoFile });
					// A failed or empty load leaves PatientPhoto unset without logging; only
					// exceptions reach the log below.
					if (loadResult.Success && loadResult.FileData != null)
					{
						this.PatientPhoto = loadResult.FileData;
						Notify("PatientPhoto");
					}
				}
				catch(Exception error)
                {
					// The inner exception's message is preferred when there is one. The failure is
					// logged as a low-priority warning rather than rethrown, since nothing awaits
					// this method.
					MessageLogging.Log("An error occurred trying to load patient photo for notification: " + this.NotificationID, (error.InnerException ?? error).Message, TraceEventType.Warning, LogEntryType.LowPriority);
				}
				
			}
		}
		#endregion
	}
	#endregion
}
