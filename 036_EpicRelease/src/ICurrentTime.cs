using System;

namespace Epic.Release
{
	/// <summary>
	/// The clock, behind an interface so that time-dependent code can be given another.
	/// </summary>
	public interface ICurrentTime
	{
		DateTime Now { get; }
		DateTime UtcNow { get; }
	}
}
