using System;
using DorroRio.Internationalization;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions to the <c>System.DayOfWeek</c> enumeration.
  /// </summary>
  public static class DayOfWeekExtensions
  {
    #region MDay

    /// <summary>
    /// Converts a <c>DayOfWeek</c> instance into an M Day-Of-Week value.
    /// </summary>
    /// <param name="day">This instance.</param>
    /// <returns>The corresponding <see cref="MDay"/> value.</returns>
    public static MDay ToMDay(this DayOfWeek day)
    {
      // This moves each day forward by 3, wrapping modulo 7. For example, Sunday (0) maps to 3 and
      // Thursday (4) maps to 0.
      return (MDay)((((int)day) + 3) % 7);
    }

    #endregion

    /// <summary>
    /// Gets the subsequent day after the specified day of the week instance.
    /// </summary>
    /// <param name="day">Current day of week</param>
    /// <returns>The subsequent day after the specified day of the week instance.</returns>
    public static DayOfWeek ToNextDay(this DayOfWeek day)
    {
      // Saturday (6) wraps around to Sunday (0).
      return (DayOfWeek)((((int)day) + 1) % 7);
    }

    /// <summary>
    /// Converts a <code>DayOfWeek</code> instance into a "pretty name" string.
    /// </summary>
    /// <param name="day">This instance.</param>
    /// <returns>The day name of the current day of week instance.</returns>
    /// <exception cref="ArgumentException"><paramref name="day"/> is not a defined day of the week.</exception>
    public static string ToNameString(this DayOfWeek day)
    {
      // Values outside 0 to 6 are rejected rather than passed to the culture lookup.
      if (!Enum.IsDefined(typeof(DayOfWeek), day))
      {
        throw new ArgumentException("day of week was out of bounds.", "day");
      }
      return UserCultureInfo.Current.DateTimeFormat.GetDayName(day);
    }

    #region Regional settings

    /// <summary>
    /// Gets the primary day of weekend.
    /// </summary>
    /// <value>
    /// The primary day of weekend.
    /// </value>
    public static DayOfWeek PrimaryWeekendDay
    {
      get
      {
        // The weekend and week-start values come from the current country settings, not from the
        // culture.
        return CountryInfo.Current.PrimaryWeekendDay;
      }
    }

    /// <summary>
    /// Gets the first day of weekend.
    /// </summary>
    /// <value>
    /// The first day of weekend.
    /// </value>
    public static DayOfWeek FirstWeekendDay
    {
      get
      {
        return CountryInfo.Current.FirstWeekendDay;
      }
    }

    /// <summary>
    /// Gets the second day of weekend.
    /// </summary>
    /// <value>
    /// The second day of weekend.
    /// </value>
    public static DayOfWeek SecondWeekendDay
    {
      get
      {
        return CountryInfo.Current.SecondWeekendDay;
      }
    }

    /// <summary>
    /// Gets the first day of week.
    /// </summary>
    /// <value>
    /// The first day of week.
    /// </value>
    public static DayOfWeek FirstDayOfWeek
    {
      get
      {
        return CountryInfo.Current.FirstDayOfWeek;
      }
    }

    #endregion
  }
}
