using System.Globalization;
using DorroRio.Internationalization;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions related to System.Globalization.CultureInfo
  /// </summary>
  public static class CultureInfoExtensions
  {
    #region Public methods

    /// <summary>
    /// Updates the CultureInfo value with the current time. This is necessary for the Framework to be
    /// able to pick the correct century given a two digit year.
    /// </summary>
    /// <param name="value">The CultureInfo which will have its current time updated</param>
    /// <returns>The updated CultureInfo</returns>
    public static CultureInfo InitDateTimeSettings(this CultureInfo value)
    {
      // This is needed so that the DateTimeFormatInfo has the
      // correct Year to base it's century calculations on.
      value.Calendar.TwoDigitYearMax = GlobalCultureInfoManager.GetCurrentTime().Year + 5;

      // The instance is changed in place and also returned, so calls can be chained. A read-only
      // culture throws on the assignment above.
      return value;
    }
    #endregion
  }
}
