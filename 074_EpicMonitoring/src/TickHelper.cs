using System.Runtime.InteropServices;

namespace Epic.Monitoring {
	/// <summary>
	/// Provides access to the system tick count (milliseconds elapsed since the system
	/// started), which wraps back to zero approximately every 49.7 days.
	/// This class provides helper methods for calculating intervals between two times
	/// obtained using this operation (as they are susceptable to overflow).
	/// </summary>
	public class TickHelper {
		// Private constructor
		private TickHelper() {}

		/// <summary>
		/// Returns the number of milliseconds that have elapsed since the system was started.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern uint GetTickCount();

		/// <summary>
		/// Number of ticks after which the tick count wraps.
		/// </summary>
		private const long MaxCount = 4294967296;

		/// <summary>
		/// Obtains the tick count (i.e. number of milliseconds elapsed).
		/// </summary>
		/// <returns>The number of elapsed milliseconds since the operating system
		/// restart.  Note that this value will wrap at some point, so it should only
		/// be used to calculate elapsed time for short periods -- i.e. don't store it
		/// on disk and expect it to be reliable over restarts or longer periods.</returns>
		public static long TickCount
		{
			// GetTickCount returns a uint, which is widened to long so the value stays between 0
			// and 4294967295 and is never negative.
			get { return GetTickCount(); }
		}

		/// <summary>Calculates the interval between two long tick counts.</summary>
		/// <param name="start">The start of the range.  A time value obtained using
		/// the TickCount property (not derived arithmetically).</param>
		/// <param name="stop">The end of the range.  A time that occurs after 'start', also
		/// obtained via the TickCount property.</param>
		public static long GetInterval(long start, long stop) {
			// Wrap example: start 4294967000 and stop 200 give 200 - 4294967000 = -4294966800, and
			// adding 4294967296 yields 496 ms.
			long ticks = stop - start;

			// Account for wrapping
			if (ticks < 0)
				ticks += MaxCount;

			// Only a single wrap is corrected, so intervals of 49.7 days or more come out short.
			return ticks; 
		}

		/// <summary>Calculates the interval between 'start' and the current tick.</summary>
		/// <param name="start">The elapsed start time.</param>
		public static long GetInterval(long start) {
			// start must come from TickCount on the same machine, since tick counts are not
			// comparable across machines.
			return GetInterval(start, TickCount); 
		}
	}
}
