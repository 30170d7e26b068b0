using DorroRio.Internationalization;
using DorroRio.Properties;
using System;

namespace DorroRio
{
  /// <summary>
  /// Enumeration for the months of the year
  /// </summary>
  public enum MonthOfYear
  {
    /// <summary>
    /// january
    /// </summary>
    Jan = 1,

    /// <summary>
    /// february
    /// </summary>
    Feb,

    /// <summary>
    /// march
    /// </summary>
    Mar,

    /// <summary>
    /// april
    /// </summary>
    Apr,

    /// <summary>
    /// may
    /// </summary>
    May,

    /// <summary>
    /// june
    /// </summary>
    Jun,

    /// <summary>
    /// july
    /// </summary>
    Jul,

    /// <summary>
    /// august
    /// </summary>
    Aug,

    /// <summary>
    /// september
    /// </summary>
    Sep,

    /// <summary>
    /// october
    /// </summary>
    Oct,

    /// <summary>
    /// november
    /// </summary>
    Nov,

    /// <summary>
    /// december
    /// </summary>
    Dec
  }
}

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extension methods for the MonthOfYear enum
  /// </summary>
  public static class MonthOfYearExtensions
  {
    /// <summary>
    /// Converts an instance of MonthOfYear to its culture based name representation.
    /// </summary>
    /// <param name="value">this instance</param>
    /// <returns>A string representing the month name for the months of the year.</returns>
    public static string ToName(this MonthOfYear value)
    {
      // Undefined values such as 0 or 13 are rejected before the culture lookup.
      if (!Enum.IsDefined(typeof(MonthOfYear), value))
      {
        throw new ArgumentException(Resources.InvalidMonth, "value");
      }

      // The lookup uses the user culture, not the thread culture. The enum values 1 to 12 match
      // GetMonthName's month index.
      return UserCultureInfo.Current.DateTimeFormat.GetMonthName((int)value);
    }

    /// <summary>
    /// Converts an instance of MonthOfYear to its abbreviated culture based representation.
    /// </summary>
    /// <param name="value">this instance</param>
    /// <returns>A string representing the abbreviated month name for the months of the year.</returns>
    public static string ToAbbr(this MonthOfYear value)
    {
      if (!Enum.IsDefined(typeof(MonthOfYear), value))
      {
        throw new ArgumentException(Resources.InvalidMonth, "value");
      }

      return UserCultureInfo.Current.DateTimeFormat.GetAbbreviatedMonthName((int)value);
    }
  }
}
