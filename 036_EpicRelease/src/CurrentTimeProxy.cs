using System;

namespace Epic.Release
{
	/// <summary>
	/// ICurrentTime over the system clock.
	/// </summary>
	public class CurrentTimeProxy : ICurrentTime
	{
		private static readonly CurrentTimeProxy Instance = new CurrentTimeProxy();

		protected CurrentTimeProxy()
		{
		}

		public static ICurrentTime Get() => Instance;

		public DateTime Now => DateTime.Now;

		public DateTime UtcNow => DateTime.UtcNow;
	}
}
