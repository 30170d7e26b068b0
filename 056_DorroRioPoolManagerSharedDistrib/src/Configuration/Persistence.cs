/*
 * Persistence subsection of the pool configuration. Its attributes give each field a label, an
 * input type and help text, plus Dependency rules that enable a field only while another field
 * holds a given value. Equals and GetHashCode both use all eleven properties, pairing each string
 * with the same comparer in both methods.
 */
using System;
using Epic.Release.Data;
using Epic.Release.Generation;
using Epic.Release.Generation.Attributes;
using LabelDisplayNameAttribute = Epic.Release.Generation.Attributes.LabelDisplayNameAttribute;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
	[Serializable] [Subsection("Persistence")]
	public class Persistence : IPersistence
	{
		[LabelDisplayName("Enable persistent connections"), InputType(InputType.Toggle)]
		public bool Enable { get; set; }

		[LabelDisplayName("Automatic start time"), InputType(InputType.Time),
		 HelpText("The time Warp Drive should start generating persistent sessions")]
		public string AutoStartTime { get; set; }

		[LabelDisplayName("Automatic stop time"), InputType(InputType.Time),
		 HelpText("The time Warp Drive should stop generating persistent sessions")]
		public string AutoStopTime { get; set; }

		/// <summary>
		/// This Dependency, repeated on the next four fields, ties the field to the Enable toggle.
		/// AutoStartTime, AutoStopTime and DialogTimeoutBehavior carry no such link.
		/// </summary>
		[LabelDisplayName("Maximum delay"), InputType(InputType.Integer), UnitLabel("minutes"),
		 HelpText("The length of time over which Warp Drive should start generating sessions gradually"),
		 Dependency("Enable", true, DependencyBehaviorType.ToEnable)]
		public int? MaximumDelay { get; set; }

		[LabelDisplayName("Maximum failed attempts"), InputType(InputType.Integer),
		 HelpText(
			 "Maximum number of times Warp Drive will try Hyperspace launch in a row before disabling persistence"),
		 Dependency("Enable", true, DependencyBehaviorType.ToEnable)]
		public int? MaxFailedAttempts { get; set; }

		[LabelDisplayName("Override reconnect dialog text"), InputType(InputType.TextArea),
		 Dependency("Enable", true, DependencyBehaviorType.ToEnable)]
		public string ReconnectDialogOverride { get; set; }

		[LabelDisplayName("Hide Cancel Launch button"), InputType(InputType.Toggle),
		 Dependency("Enable", true, DependencyBehaviorType.ToEnable)]
		public bool HideCancelLaunchButton { get; set; }

		[LabelDisplayName("Hide OK button on reconnect dialog"), InputType(InputType.Toggle),
		 Dependency("Enable", true, DependencyBehaviorType.ToEnable)]
		public bool HideReconnectLaunchOkButton { get; set; }

		/// <summary>
		/// Refers to ApplicationEnumerationMethod, which is declared on PublishedAppSettings rather
		/// than on this class.
		/// </summary>
		[LabelDisplayName("Disconnect session when idle"), InputType(InputType.Toggle),
		 Dependency("ApplicationEnumerationMethod", false, ApplicationEnumerationMethod.Rdsh, DependencyBehaviorType.ToEnable)]
		public bool DisconnectWhenIdle { get; set; }

		/// <summary>
		/// Carries two Dependency attributes: one on the enumeration method and one requiring
		/// DisconnectWhenIdle to be true.
		/// </summary>
		[LabelDisplayName("Disconnect interval"), InputType(InputType.Integer), UnitLabel("minutes"),
		 HelpText("Number of minutes to wait until disconnecting session"),
		 Dependency("ApplicationEnumerationMethod", false, ApplicationEnumerationMethod.Rdsh, DependencyBehaviorType.ToEnable),
		 Dependency("DisconnectWhenIdle", true, DependencyBehaviorType.ToEnable)]
		public int? DisconnectInterval { get; set; }

		[LabelDisplayName("Behavior on persistence dialog timeout"), InputType(InputType.Select),
		 Options(typeof(PersistenceDialogTimeoutBehavior), OptionsValueType.Values)]
		public PersistenceDialogTimeoutBehavior DialogTimeoutBehavior { get; set; }

		public override bool Equals(object obj)
		{
			// The as-cast gives null for null or for any object not assignable to Persistence, and
			// both cases return false.
			var other = obj as Persistence;

			if (other == null)
			{
				return false;
			}

			// The start and stop times compare case-insensitively, with an extra true flag passed
			// to AreStringsEqual. The dialog text uses the case-sensitive current-culture
			// comparer, so "OK" and "ok" differ there. The nullable ints match when both are null
			// and differ when only one is null.
			return Enable == other.Enable &&
				   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, AutoStartTime, other.AutoStartTime, true) &&
				   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, AutoStopTime,
					   other.AutoStopTime, true) && MaximumDelay == other.MaximumDelay &&
				   MaxFailedAttempts == other.MaxFailedAttempts &&
				   EqualityHelper.AreStringsEqual(StringComparer.CurrentCulture, ReconnectDialogOverride,
					   other.ReconnectDialogOverride) && HideCancelLaunchButton == other.HideCancelLaunchButton &&
				   HideReconnectLaunchOkButton == other.HideReconnectLaunchOkButton &&
				   DisconnectWhenIdle == other.DisconnectWhenIdle && DisconnectInterval == other.DisconnectInterval &&
				   DialogTimeoutBehavior == other.DialogTimeoutBehavior;
		}

		public override int GetHashCode()
		{
			// Each property adds one hash. The times use the same case-insensitive comparer as
			// Equals, so "08:00 am" and "08:00 AM" hash alike.
			return EqualityHelper.CompositeHashCode(new[]
			{
				Enable.GetHashCode(),
				EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, AutoStartTime),
				EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, AutoStopTime),
				MaximumDelay.GetHashCode(),
				MaxFailedAttempts.GetHashCode(),
				EqualityHelper.SafeGetHashCode(StringComparer.CurrentCulture, ReconnectDialogOverride),
				HideCancelLaunchButton.GetHashCode(),
				HideReconnectLaunchOkButton.GetHashCode(),
				DisconnectWhenIdle.GetHashCode(),
				DisconnectInterval.GetHashCode(),
				DialogTimeoutBehavior.GetHashCode()
			});
		}
	}
}
