using System;

using DorroRio.Properties;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Ranged phrases usually appear as follows:  X to Y, A - C, or D Through E,
    /// pertaining to ranges (whether it be range of years, range of dates, etc.
    /// The components that comprise a ranged phrase may be customized via this class.
    /// </summary>
    public static class RangePhrase
    {
        #region Methods

        /// <summary>
        /// Formats the range based on the current country's separator and spacing.
        /// </summary>
        /// <param name="lowerBound">The lower bound of the range.</param>
        /// <param name="upperBound">The upper bound of the range.</param>
        /// <param name="addSpace">Indicates if the user would like to add space between the separator bounds or not.</param>
        /// <returns>The resulting formatted range phrase.</returns>
        public static string Format(
            string lowerBound,
            string upperBound,
            bool addSpace)
        {
            // Exactly one empty bound is allowed. For example, ("", "5") gives "-5" with a "-"
            // separator.
            if (String.IsNullOrEmpty(lowerBound) && String.IsNullOrEmpty(upperBound))
            {
                throw new FormatException(Resources.InvalidRangeFormat);
            }

            // Build the space string from the country's configured number of spaces.
            string space = new string(' ', CountryInfo.Current.RangeSpaces);

            // If the user wants spacing around the separator, pad it on both sides.
            string rangeSeparator = addSpace ? space + CountryInfo.Current.RangeSeparator + space :
                CountryInfo.Current.RangeSeparator;

            return lowerBound + rangeSeparator + upperBound;
        }

        /// <summary>
        /// Parses the provided range to figure the upper and lower bound.
        /// </summary>
        /// <param name="range">The range to parse.</param>
        /// <returns>A string array contain the lower and upper bounds of the range.</returns>
        public static string[] Parse(string range)
        {
            if (String.IsNullOrEmpty(range))
            {
                throw new FormatException(Resources.InvalidRangeParams);
            }

            // A multi-character separator is found, and the upper bound starts right after the whole
            // separator. For example, "1 to 5" with separator "to" gives "1" and "5".
            if (range.IndexOf(CountryInfo.Current.RangeSeparator) == -1)
            {
                throw new FormatException(Resources.NoRangeSeparator);
            }

            string lowerBound = range.Substring(0, range.IndexOf(CountryInfo.Current.RangeSeparator)).Trim();
            // Only the first separator splits the range, so "1-2-3" with "-" gives "1" and "2-3".
            string upperBound = range.Substring(range.IndexOf(CountryInfo.Current.RangeSeparator) + CountryInfo.Current.RangeSeparator.Length).Trim();

            return new string[] { lowerBound, upperBound };
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get accessors for the separator
        /// </summary>
        public static string Separator
        {
            get { return CountryInfo.Current.RangeSeparator; }
            private set { }
        }

        /// <summary>
        /// Get accessors for the spaces.
        /// </summary>
        public static int Spaces
        {
            get { return CountryInfo.Current.RangeSpaces; }
            private set { }
        }

        #endregion
    }
}
