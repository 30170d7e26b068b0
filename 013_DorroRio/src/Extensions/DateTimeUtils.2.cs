using System;
using System.Globalization;
using DorroRio.Extensions;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Utility methods related to <c>System.DateTime</c>.
  /// </summary>
  public static class DateTimeUtils
  {
    private const int DatTranslationValue = 121531;

    #region Formats

    /// <summary>
    /// Gets the default date pattern
    /// </summary>
    public static string DefaultDatePattern
    {
      get
      {
        return Internationalization.CountryInfo.Current.DateFormatsMap[DateFormats.defaultFormat];
      }
    }

    /// <summary>
    /// Gets the default time pattern
    /// </summary>
    public static string DefaultTimePattern
    {
      get
      {
        return Internationalization.CountryInfo.Current.TimeFormatsMap[TimeFormats.defaultFormat];
      }
    }

    #endregion

    #region Conversion methods

    /// <summary>
    /// Converts an M date into a <c>DateTime</c> in <c>Kind=Local</c> by adding the number of days from the M time epoch.
    /// </summary>
    /// <param name="date">The number of days since December 31, 1840.</param>
    /// <returns>A <c>DateTime</c> in <c>Kind=Local</c> of the converted date, relative to the M time epoch.</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="date"/> is less than 1.</exception>
    /// <exception cref="ArgumentException"><paramref name="date"/> is too large.</exception>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    /// <para><paramref name="date"/> is less than 1.</para>
    /// </exception>
    /// <exception cref="T:System.ArgumentException">
    /// <para><paramref name="date"/> is too large.</para>
    /// </exception>
    public static DateTime MDateToDateTime(int date)
    {
      return MDateToDateTime(date, false);
    }

    /// <summary>
    /// Converts an M date into a <c>DateTime</c> by adding the number of days from the M time epoch.
    /// </summary>
    /// <param name="date">The number of days since December 31, 1840.</param>
    /// <param name="utc"><c>true</c> to return the value as UTC; <c>false</c> as local.</param>
    /// <returns>A <c>DateTime</c> of the converted date, relative to the M time epoch.</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="date"/> is less than 1.</exception>
    /// <exception cref="ArgumentException"><paramref name="date"/> is too large.</exception>
    public static DateTime MDateToDateTime(int date, bool utc)
    {
      // Day 0 and negative days are rejected. Day 1 is the first valid date.
      if (date < 1)
      {
        throw new ArgumentOutOfRangeException("date", date, "M date cannot be less than 1");
      }

      // The date is built from the UTC epoch. For local output only the Kind is changed, and the
      // clock value is not shifted.
      DateTime ret = DateTimeExtensions.MEpochUTC.AddDays(date);
      if (!utc)
      {
        ret = DateTime.SpecifyKind(ret, DateTimeKind.Local);
      }
      return ret;
    }

    /// <summary>
    /// Converts an M time into a <c>DateTime</c> by adding the number of seconds from midnight December 31, 1840.
    /// </summary>
    /// <param name="time">The number of seconds since midnight December 31, 1840.</param>
    /// <returns>A <c>DateTime</c> that reflects the date and time.</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="time"/> is out-of-range.</exception>
    /// <exception cref="ArgumentException"><paramref name="time"/> is too large.</exception>
    public static DateTime MTimeToDateTime(int time)
    {
      return AddMTime(DateTimeExtensions.MEpochUTC, time);
    }


    /// <summary>
    /// Converts an M instant into a <c>DateTime</c>.
    /// </summary>
    /// <param name="instant">The number of days and seconds since December 31, 1840 (joined by <code>.</code>).</param>
    /// <returns>A <c>DateTime</c> that reflects the instant.</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="instant"/> is out-of-range.</exception>
    /// <exception cref="ArgumentException"><paramref name="instant"/> is too large.</exception>
    public static DateTime MInstantToDateTime(long instant)
    {
      if (instant < 1)
      {
        throw new ArgumentOutOfRangeException("instant", instant, "M instant cannot be less than 1.");
      }

      // instant is treated as a number of seconds from the epoch.
      return DateTimeExtensions.MEpochUTC.AddSeconds(instant);
    }

    /// <summary>
    /// Converts an M Horolog into a <c>DateTime</c>.
    /// </summary>
    /// <param name="horolog">The number of days and seconds since December 31, 1840 (separated by a comma).</param>
    /// <returns>A <c>DateTime</c> that reflects the Horolog.</returns>
    /// <remarks> This is different from a journal in that journals start at 1/1/1970 and an M-DAT is used as the juday. </remarks>
    /// <exception cref="ArgumentNullException"><paramref name="horolog"/> is an empty string</exception>
    /// <exception cref="ArgumentException">
    /// <para><paramref name="horolog"/> is not valid.</para>
    /// </exception>
    public static DateTime MHorologToDateTime(string horolog)
    {
      if (string.IsNullOrEmpty(horolog))
      {
        throw new ArgumentNullException("horolog");
      }

      int date;
      int time;
      // The input is trimmed before splitting. Whitespace inside either part makes int.TryParse
      // fail.
      string[] horologSplit = horolog.Trim().Split(new[] { ',' });
      if ((horologSplit.Length != 2) || !int.TryParse(horologSplit[0], out date) || !int.TryParse(horologSplit[1], out time))
      {
        throw new ArgumentException("M Horolog must consist of two numeric strings separated by a comma.", "horolog");
      }

      // The date part goes through MDateToDateTime, so it must be 1 or more. The time part must be
      // a number of seconds within one day.
      return AddMTime(MDateToDateTime(date), time);
    }

    /// <summary>
    /// Converts an M date into a <c>DateTime</c> by subtracting the number of days from the M time epoch.
    /// </summary>
    /// <param name="DAT">The number of days since December 31, 1840.</param>
    /// <returns>A <c>DateTime</c> of the converted date, relative to the M time epoch.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="DAT"/> is an empty string.</exception>
    /// <exception cref="ArgumentException">
    /// <para><paramref name="DAT"/> is not a valid value.</para>
    /// <para>-or-</para>
    /// <para><paramref name="DAT"/> is too large.</para>
    /// </exception>
    public static DateTime DatToDateTime(string DAT)
    {
      if (string.IsNullOrEmpty(DAT))
      {
        throw new ArgumentNullException("DAT");
      }

      double datValue;
      // No sign and no thousands separators are allowed, and the invariant culture fixes the
      // decimal point as '.'.
      if (!double.TryParse(DAT, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out datValue))
      {
        throw new ArgumentException("DAT must be a numeric string of integer or floating point number", "DAT");
      }

      // The value is subtracted from the constant, not added. Truncation drops any fraction after
      // the subtraction, and results below 1 are rejected by MDateToDateTime.
      return MDateToDateTime((int)Math.Truncate(DatTranslationValue - datValue));
    }

    private static DateTime AddMTime(DateTime date, int mTime)
    {
      // Valid values run from 0 to 86399, which is 24×60×60 − 1, the last second of a day.
      if ((mTime < 0) || (mTime > 86399))
      {
        throw new ArgumentOutOfRangeException("mTime", mTime, "M time must be between 0 and 86399");
      }

      return date.AddSeconds(mTime);
    }

    #endregion
  }
}
