using System;

namespace Epic.Release.Data
{
	/// <summary>
	/// Random spans of time, to spread work out.
	/// </summary>
	public class RandomTimeGenerator
	{
		public static RandomTimeGenerator Instance { get; } = new RandomTimeGenerator(new SecureRandom());

		private readonly IRandom _random;

		public RandomTimeGenerator(IRandom random)
		{
			_random = random ?? throw new ArgumentNullException(nameof(random));
		}

		/// <summary>
		/// A span from zero up to the given number of minutes, to the second.
		/// </summary>
		public TimeSpan FromMinutes(int minutes)
		{
			if (minutes <= 0)
			{
				return TimeSpan.Zero;
			}

			return TimeSpan.FromSeconds(_random.GetInt32(0, minutes * 60));
		}
	}
}
