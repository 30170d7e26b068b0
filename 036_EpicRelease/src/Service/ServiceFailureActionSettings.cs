using System;

namespace Epic.Release.Service
{
	/// <summary>
	/// The failure actions of a service: three actions, the period after which the failure count resets, the
	/// reboot message and the command to run.
	/// </summary>
	public class ServiceFailureActionSettings : IEquatable<ServiceFailureActionSettings>
	{
		private static readonly ServiceFailureAction NoAction = new ServiceFailureAction(ServiceFailureActionType.None);

		public ServiceFailureAction FirstFailureAction { get; set; } = NoAction;
		public ServiceFailureAction SecondFailureAction { get; set; } = NoAction;
		public ServiceFailureAction SubsequentFailureAction { get; set; } = NoAction;
		public TimeSpan ResetPeriod { get; set; }
		public string RebootMessage { get; set; }
		public string Command { get; set; }

		public bool Equals(ServiceFailureActionSettings other)
		{
			return !(other is null)
				&& Equals(FirstFailureAction, other.FirstFailureAction)
				&& Equals(SecondFailureAction, other.SecondFailureAction)
				&& Equals(SubsequentFailureAction, other.SubsequentFailureAction)
				&& ResetPeriod == other.ResetPeriod
				&& Data.EqualityHelper.AreStringsEqual(StringComparer.Ordinal, RebootMessage, other.RebootMessage, true)
				&& Data.EqualityHelper.AreStringsEqual(StringComparer.Ordinal, Command, other.Command, true);
		}

		public override bool Equals(object obj) => Equals(obj as ServiceFailureActionSettings);

		public override int GetHashCode() => Data.EqualityHelper.CompositeHashCode(
			Data.EqualityHelper.SafeGetHashCode(FirstFailureAction),
			Data.EqualityHelper.SafeGetHashCode(SecondFailureAction),
			Data.EqualityHelper.SafeGetHashCode(SubsequentFailureAction),
			ResetPeriod.GetHashCode());
	}
}
