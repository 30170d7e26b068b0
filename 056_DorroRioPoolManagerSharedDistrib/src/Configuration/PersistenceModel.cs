/*
 * Settable IPersistence holding the same eleven values as Persistence, but with no attributes and
 * no equality overrides. Two separate models with identical values are therefore unequal under
 * Equals. The copy constructor turns any IPersistence into this form.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
	public class PersistenceModel : IPersistence
	{
		public string AutoStartTime { get; set; }

		public string AutoStopTime { get; set; }

		public bool Enable { get; set; }

		public bool HideCancelLaunchButton { get; set; }

		public bool HideReconnectLaunchOkButton { get; set; }

		public int? MaxFailedAttempts { get; set; }

		public int? MaximumDelay { get; set; }

		public string ReconnectDialogOverride { get; set; }

		public int? DisconnectInterval { get; set; }

		public bool DisconnectWhenIdle { get; set; }

		public PersistenceDialogTimeoutBehavior DialogTimeoutBehavior { get; set; }

		public PersistenceModel()
		{
			
		}

		/// <summary>
		/// A null argument throws NullReferenceException on the first read. Values are copied by
		/// assignment, so string references are shared and a null int stays null.
		/// </summary>
		public PersistenceModel(IPersistence persistence)
		{
			Enable = persistence.Enable;

			AutoStartTime = persistence.AutoStartTime;
			AutoStopTime = persistence.AutoStopTime;
			MaximumDelay = persistence.MaximumDelay;
			MaxFailedAttempts = persistence.MaxFailedAttempts;
			ReconnectDialogOverride = persistence.ReconnectDialogOverride;
			HideCancelLaunchButton = persistence.HideCancelLaunchButton;
			HideReconnectLaunchOkButton = persistence.HideReconnectLaunchOkButton;
			DisconnectWhenIdle = persistence.DisconnectWhenIdle;
			DisconnectInterval = persistence.DisconnectInterval;

			DialogTimeoutBehavior = persistence.DialogTimeoutBehavior;
		}
	}
}
