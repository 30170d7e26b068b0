using System;

namespace Epic.Release.Service
{
	/// <summary>
	/// What the service control manager does after a failure, and how long it waits first.
	/// </summary>
	public class ServiceFailureAction : IEquatable<ServiceFailureAction>
	{
		public ServiceFailureAction(ServiceFailureActionType type) : this(type, TimeSpan.Zero)
		{
		}

		public ServiceFailureAction(ServiceFailureActionType type, TimeSpan delay)
		{
			Type = type;
			Delay = delay;
		}

		public ServiceFailureActionType Type { get; }

		public TimeSpan Delay { get; }

		public bool Equals(ServiceFailureAction other) => !(other is null) && Type == other.Type && Delay == other.Delay;

		public override bool Equals(object obj) => Equals(obj as ServiceFailureAction);

		public override int GetHashCode() => Data.EqualityHelper.CompositeHashCode((int)Type, Delay.GetHashCode());

		public override string ToString() => Type + " after " + Delay;
	}
}
