using System;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
	public static class StandardTypeExtensions
	{
		/// <summary>
		/// Method to get the correct <see cref="NumberFormatInfo"/> for a value's location.
		/// </summary>
		/// <param name="location">The <see cref="ValueLocation"/> of a value.</param>
		/// <returns>
		/// If the location is UI, the CurrentInfo is returned.
		/// Otherwise, the InvariantInfo is returned.
		/// </returns>
		private static NumberFormatInfo GetNumberFormatInfo(ValueLocation location)
		{
			// UI values follow the user's current culture. Everything else uses the invariant
			// culture so that services read the same text regardless of machine settings. The same
			// location must be used to parse as was used to format.
			return (location == ValueLocation.UI) ? NumberFormatInfo.CurrentInfo : NumberFormatInfo.InvariantInfo;
		}

		/// <summary>
		/// Method to get the correct <see cref="DateTimeFormatInfo"/> for a value's location.
		/// </summary>
		/// <param name="location">The <see cref="ValueLocation"/> of a value.</param>
		/// <returns>
		/// If the location is UI, the CurrentInfo is returned.
		/// Otherwise, the InvariantInfo is returned.
		/// </returns>
		private static DateTimeFormatInfo GetDateTimeFormatInfo(ValueLocation location)
		{
			// The same split as for numbers applies. A UI date uses the current culture's
			// patterns, and a service date uses invariant patterns.
			return (location == ValueLocation.UI) ? DateTimeFormatInfo.CurrentInfo : DateTimeFormatInfo.InvariantInfo;
		}

		/// <summary>
		/// Formats a value for storage and transfer: the culture-invariant form of <see cref="ValueLocation.Database"/>.
		/// </summary>
		public static string ToStringEx(this object value)
		{
			return value.ToStringEx(ValueLocation.Database);
		}

		/// <summary>
		/// Method to perform context-specific formatting on a value before converting it to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to format.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <returns>
		/// The formatted <see cref="string"/>.
		/// </returns>
		public static string ToStringEx(this object value, ValueLocation toLocation)
		{
			// The types are compared exactly, so only these six boxed types get location-specific
			// formatting. Any other type falls through to its own ToString. A null value throws on
			// GetType, so callers must pass a non-null value.
			if (value.GetType() == typeof(int))
				return ((int)value).ToStringEx(toLocation);
			else if (value.GetType() == typeof(long))
				return ((long)value).ToStringEx(toLocation);
			else if (value.GetType() == typeof(short))
				return ((short)value).ToStringEx(toLocation);
			else if (value.GetType() == typeof(bool))
				return ((bool)value).ToString();
			else if (value.GetType() == typeof(double))
				return ((double)value).ToStringEx(toLocation);
			else if (value.GetType() == typeof(DateTime))
				return ((DateTime)value).ToStringEx(toLocation);
			else
				return value.ToString();
		}

		/// <summary>
		/// Method to perform context-specific formatting on a value and include an additional format string before converting it to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to format.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <param name="format">A <see cref="string"/> specifying the format to use.</param>
		/// <returns>
		/// The formatted <see cref="string"/>.
		/// </returns>
		public static string ToStringEx(this object value, ValueLocation toLocation, string format)
		{
			// The format is passed on only for the numeric and DateTime types. For bool and every
			// other type, the format is ignored.
			if (value.GetType() == typeof(int))
				return ((int)value).ToStringEx(toLocation, format);
			else if (value.GetType() == typeof(long))
				return ((long)value).ToStringEx(toLocation, format);
			else if (value.GetType() == typeof(short))
				return ((short)value).ToStringEx(toLocation, format);
			else if (value.GetType() == typeof(bool))
				return ((bool)value).ToString();
			else if (value.GetType() == typeof(double))
				return ((double)value).ToStringEx(toLocation, format);
			else if (value.GetType() == typeof(DateTime))
				return ((DateTime)value).ToStringEx(toLocation, format);
			else
				return value.ToString();
		}

		/// <summary>
		/// Method to perform context-specific conversion of a value to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static string ToStringEx(this int value, ValueLocation toLocation)
		{
			// Without a format, the general format is used with the chosen culture's digits and
			// sign.
			return value.ToString(GetNumberFormatInfo(toLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a value and include an additional format string to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <param name="format">A <see cref="string"/> specifying the format to use.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static string ToStringEx(this int value, ValueLocation toLocation, string format)
		{
			return value.ToString(format, GetNumberFormatInfo(toLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a value to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static string ToStringEx(this long value, ValueLocation toLocation)
		{
			return value.ToString(GetNumberFormatInfo(toLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a value and include an additional format string to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <param name="format">A <see cref="string"/> specifying the format to use.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static string ToStringEx(this long value, ValueLocation toLocation, string format)
		{
			return value.ToString(format, GetNumberFormatInfo(toLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a value to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static string ToStringEx(this short value, ValueLocation toLocation)
		{
			return value.ToString(GetNumberFormatInfo(toLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a value and include an additional format string to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <param name="format">A <see cref="string"/> specifying the format to use.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static string ToStringEx(this short value, ValueLocation toLocation, string format)
		{
			return value.ToString(format, GetNumberFormatInfo(toLocation));
		}

		/// <summary>
		/// Method to convert a boolean value to "1" or "0".
		/// </summary>
		/// <param name="value">The boolean value to convert.</param>
		/// <returns>
		/// "1" if <paramref name="value"/> is true; "0" otherwise.
		/// </returns>
		public static string BooleanToM(this bool value)
		{
			// The mapping is fixed, so MToBoolean reads these back as false for "0" and true for
			// "1".
			return value ? "1" : "0";
		}

		/// <summary>
		/// Method to perform context-specific conversion of a value to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static string ToStringEx(this double value, ValueLocation toLocation)
		{
			return value.ToString(GetNumberFormatInfo(toLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a value and include an additional format string to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <param name="format">A <see cref="string"/> specifying the format to use.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static string ToStringEx(this double value, ValueLocation toLocation, string format)
		{
			return value.ToString(format, GetNumberFormatInfo(toLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a value to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static string ToStringEx(this DateTime value, ValueLocation toLocation)
		{
			// With no format, the general date and time pattern of the chosen culture applies. The
			// value is not shifted between time zones here.
			return value.ToString(GetDateTimeFormatInfo(toLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a value and include an additional format string to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <param name="format">A <see cref="string"/> specifying the format to use.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static string ToStringEx(this DateTime value, ValueLocation toLocation, string format)
		{
			return value.ToString(format, GetDateTimeFormatInfo(toLocation));
		}

		/// <summary>
		/// Method to return a formatted string representing the age of the <see cref="DateTime"/> value from the perspective of the context of its operation.
		/// </summary>
		/// <param name="value">The <see cref="DateTime"/> value to present.</param>
		/// <param name="fromLocation">The perspective of the <see cref="DateTime"/> value.</param>
		/// <param name="abbreviateUnits">A flag indicating whether to abbreviate unit presentation (i.e. "d" instead of "days").</param>
		/// <returns>
		/// A <see cref="string"/> representing the difference between the <see cref="DateTime"/> <paramref name="value"/> and the current date and time.
		/// </returns>
		/// <remarks>
		/// <para>The following examples show the presentation format:
		/// <list type="definition">
		/// <item>
		/// <term>The <paramref name="value"/> is in the past, and the abbreviation is requested:</term>
		/// <description>3d 4h ago</description>
		/// </item>
		/// <item>
		/// <term>The <paramref name="value"/> is in the past, and the abbreviation is not requested:</term>
		/// <description>3 days, 4 hours ago</description>
		/// </item>
		/// <item>
		/// <term>The <paramref name="value"/> is in the future, and the abbreviation is requested:</term>
		/// <description>In 3d 4h</description>
		/// </item>
		/// <item>
		/// <term>The <paramref name="value"/> is in the future, and the abbreviation is not requested:</term>
		/// <description>In 3 days, 4 hours</description>
		/// </item>
		/// </list>
		/// </para>
		/// </remarks>
		public static string GetAge(this DateTime value, ValueLocation fromLocation, bool abbreviateUnits)
		{
			string prefix = "";
			string suffix = " ago";
			TimeSpan timeSpan;

			// SpecifyKind relabels the value without shifting it. A UI value is taken as local
			// time and converted to UTC, and any other value is taken as already UTC. The value's
			// original Kind is ignored either way.
			DateTime utcValue = DateTime.SpecifyKind(value, (fromLocation == ValueLocation.UI) ? DateTimeKind.Local : DateTimeKind.Utc).ToUniversalTime();

			// UtcNow is read separately in the test and in the subtraction, so the two readings
			// can differ slightly. A value exactly equal to now takes the else branch and reads
			// "In ...".
			if (DateTime.UtcNow > utcValue)
			{
				timeSpan = DateTime.UtcNow - utcValue;
			}
			else
			{
				timeSpan = utcValue - DateTime.UtcNow;
				prefix = "In ";
				suffix = "";
			}

			// The age shows only days, hours and minutes, rounded to whole units, with the 1%
			// noise rule. So 3 days, 4 hours, 20 seconds reads "3d 4h ago", and an age under half
			// a minute reads "0m ago".
			return string.Format("{0}{1}{2}", prefix, timeSpan.ToHumanReadable(TimeSpanParts.Days | TimeSpanParts.Hours | TimeSpanParts.Minutes, abbreviateUnits, 0, 0.01), suffix);
		}

		/// <summary>
		/// Method to return a formatted string representing the age of the <see cref="DateTime"/> value from the perspective of the context of its operation.
		/// </summary>
		/// <param name="value">The <see cref="DateTime"/> value to present.</param>
		/// <param name="fromLocation">The perspective of the <see cref="DateTime"/> value.</param>
		/// <returns>
		/// A <see cref="string"/> representing the difference between the <see cref="DateTime"/> <paramref name="value"/> and the current date and time, with unit abbreviation.
		/// </returns>
		public static string GetAge(this DateTime value, ValueLocation fromLocation)
		{
			// The abbreviated form is the default, giving "3d 4h ago" style text.
			return GetAge(value, fromLocation, true);
		}

		/// <summary>
		/// Method to convert a <see cref="string"/> to a boolean value.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static bool MToBoolean(this string value)
		{
			// Convert null or empty value to false.
			if (string.IsNullOrEmpty(value))
			{
				// Null and empty strings both count as false rather than throwing.
				return false;
			}

			// Remove all zeros.
			value = value.Replace(@"0", string.Empty);

			// If the string presents as 0 or 0000000000000.00 on older SQL Servers, convert to false.
			if (string.IsNullOrEmpty(value))
			{
				return false;
			}

			// Take the first character of the string.
			string startChar = value.Substring(0, 1);

			// If the string starts with a digit, convert to true.
			if (startChar.All(Char.IsDigit))
			{
				return true;
			}
			else if (value.Length >= 2)
			{
				// If the string starts with +/-/. and the next character is a digit, convert to true.
				if (startChar == @"+" || startChar == @"-" || startChar == @".")
				{
					if (value.Substring(1, 1).All(Char.IsDigit))
					{
						return true;
					}
				}
			}

			// This check is not an else of the one above, so "+.x" and "-.x" forms reach it after
			// the two-character test fails. For example, "+0.25" becomes "+.25" and is true.
			if (value.Length >= 3)
			{
				// If the string starts with +. or -. and the next character is a digit, convert to true.
				if (value.Substring(0, 2) == @"+." || value.Substring(0, 2) == @"-.")
				{
					if (value.Substring(2, 1).All(Char.IsDigit))
					{
						return true;
					}
				}
			}

			// If the value gets here, it's a string we don't want to call true.
			return false;
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="int"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static int ToInt(this string value, ValueLocation fromLocation)
		{
			// This throws on null, on text the culture cannot read, and on values outside the int
			// range. The defaultValue overloads avoid those exceptions.
			return int.Parse(value, GetNumberFormatInfo(fromLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="int"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="NumberStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static int ToInt(this string value, ValueLocation fromLocation, NumberStyles styles)
		{
			return int.Parse(value, styles, GetNumberFormatInfo(fromLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="int"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="defaultValue">The value to return if the conversion fails.</param>
		/// <returns>
		/// The converted value, or <paramref name="defaultValue"/> if the conversion failed.
		/// </returns>
		public static int ToInt(this string value, ValueLocation fromLocation, int defaultValue)
		{
			// NumberStyles.Integer allows only surrounding whitespace and a leading sign, so
			// thousands separators such as "1,000" fall back to the default.
			return value.ToInt(fromLocation, NumberStyles.Integer, defaultValue);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="int"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="NumberStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <param name="defaultValue">The value to return if the conversion fails.</param>
		/// <returns>
		/// The converted value, or <paramref name="defaultValue"/> if the conversion failed.
		/// </returns>
		public static int ToInt(this string value, ValueLocation fromLocation, NumberStyles styles, int defaultValue)
		{
			int result;
			// TryParse fails without throwing on null, overflow or bad text, and any of these
			// returns defaultValue.
			if (int.TryParse(value, styles, GetNumberFormatInfo(fromLocation), out result))
				return result;
			else
				return defaultValue;
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="int"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToInt(this string value, ValueLocation fromLocation, out int result)
		{
			return int.TryParse(value, NumberStyles.Integer, GetNumberFormatInfo(fromLocation), out result);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="int"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="NumberStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToInt(this string value, ValueLocation fromLocation, NumberStyles styles, out int result)
		{
			return int.TryParse(value, styles, GetNumberFormatInfo(fromLocation), out result);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="int"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="defaultValue">The value to return out <paramref name="result"/> if the conversion fails.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value, or <paramref name="defaultValue"/> if the conversion failed.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToInt(this string value, ValueLocation fromLocation, int defaultValue, out int result)
		{
			return value.TryToInt(fromLocation, NumberStyles.Integer, defaultValue, out result);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="int"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="NumberStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <param name="defaultValue">The value to return out <paramref name="result"/> if the conversion fails.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value, or <paramref name="defaultValue"/> if the conversion failed.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToInt(this string value, ValueLocation fromLocation, NumberStyles styles, int defaultValue, out int result)
		{
			// The result is overwritten with defaultValue on failure, so callers may use it
			// without checking the return value.
			if (!int.TryParse(value, styles, GetNumberFormatInfo(fromLocation), out result))
			{
				result = defaultValue;
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="double"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static double ToDouble(this string value, ValueLocation fromLocation)
		{
			return double.Parse(value, GetNumberFormatInfo(fromLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="double"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="NumberStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static double ToDouble(this string value, ValueLocation fromLocation, NumberStyles styles)
		{
			return double.Parse(value, styles, GetNumberFormatInfo(fromLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="double"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="defaultValue">The value to return if the conversion fails.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static double ToDouble(this string value, ValueLocation fromLocation, double defaultValue)
		{
			// These styles accept signs, decimals, thousands separators and exponents. They do not
			// accept currency symbols or parentheses, and such text returns the default.
			return value.ToDouble(fromLocation, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent, defaultValue);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="double"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="NumberStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <param name="defaultValue">The value to return if the conversion fails.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static double ToDouble(this string value, ValueLocation fromLocation, NumberStyles styles, double defaultValue)
		{
			double result;
			if (double.TryParse(value, styles, GetNumberFormatInfo(fromLocation), out result))
				return result;
			else
				return defaultValue;
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="double"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToDouble(this string value, ValueLocation fromLocation, out double result)
		{
			return double.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent, GetNumberFormatInfo(fromLocation), out result);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="double"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="NumberStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToDouble(this string value, ValueLocation fromLocation, NumberStyles styles, out double result)
		{
			return double.TryParse(value, styles, GetNumberFormatInfo(fromLocation), out result);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="double"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="defaultValue">The value to return out <paramref name="result"/> if the conversion fails.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value, or <paramref name="defaultValue"/> if the conversion failed.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToDouble(this string value, ValueLocation fromLocation, double defaultValue, out double result)
		{
			return value.TryToDouble(fromLocation, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent, defaultValue, out result);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="double"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="NumberStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <param name="defaultValue">The value to return out <paramref name="result"/> if the conversion fails.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value, or <paramref name="defaultValue"/> if the conversion failed.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToDouble(this string value, ValueLocation fromLocation, NumberStyles styles, double defaultValue, out double result)
		{
			// On failure, result is set to defaultValue rather than the 0 that TryParse leaves.
			if (!double.TryParse(value, styles, GetNumberFormatInfo(fromLocation), out result))
			{
				result = defaultValue;
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="DateTime"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static DateTime ToDateTime(this string value, ValueLocation fromLocation, ValueLocation toLocation)
		{
			// The culture comes from the source location, and the time zone handling comes from
			// both locations through DecideStyles.
			return DateTime.Parse(value, GetDateTimeFormatInfo(fromLocation), DecideStyles(fromLocation, toLocation));
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="DateTime"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="DateTimeStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static DateTime ToDateTime(this string value, ValueLocation fromLocation, DateTimeStyles styles)
		{
			// The given styles are used as they are, with no assumption of local or universal time
			// added.
			return DateTime.Parse(value, GetDateTimeFormatInfo(fromLocation), styles);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="DateTime"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <param name="defaultValue">The value to return if the conversion fails.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static DateTime ToDateTime(this string value, ValueLocation fromLocation, ValueLocation toLocation, DateTime defaultValue)
		{
			return value.ToDateTime(fromLocation, DecideStyles(fromLocation, toLocation), defaultValue);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="DateTime"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="DateTimeStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <param name="defaultValue">The value to return if the conversion fails.</param>
		/// <returns>
		/// The converted value.
		/// </returns>
		public static DateTime ToDateTime(this string value, ValueLocation fromLocation, DateTimeStyles styles, DateTime defaultValue)
		{
			DateTime result;
			// A parse failure returns defaultValue with no exception.
			if (DateTime.TryParse(value, GetDateTimeFormatInfo(fromLocation), styles, out result))
				return result;
			else
				return defaultValue;
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="DateTime"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToDateTime(this string value, ValueLocation fromLocation, ValueLocation toLocation, out DateTime result)
		{
			return DateTime.TryParse(value, GetDateTimeFormatInfo(fromLocation), DecideStyles(fromLocation, toLocation), out result);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="DateTime"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="DateTimeStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToDateTime(this string value, ValueLocation fromLocation, DateTimeStyles styles, out DateTime result)
		{
			return DateTime.TryParse(value, GetDateTimeFormatInfo(fromLocation), styles, out result);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="DateTime"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to format the value for.</param>
		/// <param name="defaultValue">The value to return out <paramref name="result"/> if the conversion fails.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value, or <paramref name="defaultValue"/> if the conversion failed.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToDateTime(this string value, ValueLocation fromLocation, ValueLocation toLocation, DateTime defaultValue, out DateTime result)
		{
			return value.TryToDateTime(fromLocation, DecideStyles(fromLocation, toLocation), defaultValue, out result);
		}

		/// <summary>
		/// Method to perform context-specific conversion of a <see cref="string"/> to an <see cref="DateTime"/>.
		/// </summary>
		/// <param name="value">The <see cref="string"/> to convert.</param>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose context-specific formatting was applied to the <see cref="string"/>.</param>
		/// <param name="styles">A <see cref="DateTimeStyles"/> value that specifies permitted formats for <paramref name="value"/>.</param>
		/// <param name="defaultValue">The value to return out <paramref name="result"/> if the conversion fails.</param>
		/// <param name="result">When the method returns, this parameter is assigned the converted value, or <paramref name="defaultValue"/> if the conversion failed.</param>
		/// <returns>
		/// <value>true</value> if the conversion succeeded; <value>false</value> otherwise.
		/// </returns>
		public static bool TryToDateTime(this string value, ValueLocation fromLocation, DateTimeStyles styles, DateTime defaultValue, out DateTime result)
		{
			// On failure, result holds defaultValue and the method returns false.
			if (!DateTime.TryParse(value, GetDateTimeFormatInfo(fromLocation), styles, out result))
			{
				result = defaultValue;
				return false;
			}
			else
			{
				return true;
			}
		}
		
		/// <summary>
		/// Method to parse the parameters to <see cref="ToDateTime(string, ValueLocation, ValueLocation)"/> to
		/// determine the conversion strategy employed.
		/// </summary>
		/// <param name="fromLocation">The <see cref="ValueLocation"/> whose conversion strategy was applied to the <see cref="DateTime"/>.</param>
		/// <param name="toLocation">The <see cref="ValueLocation"/> to which to convert the value.</param>
		/// <returns>
		/// The conversion strategy.
		/// </returns>
		private static DateTimeStyles DecideStyles(ValueLocation fromLocation, ValueLocation toLocation)
		{
			DateTimeStyles styles;

			// The source location decides how a string with no offset is read. UI text is taken as
			// local time, and any other text as UTC.
			if (fromLocation == ValueLocation.UI)
				styles = DateTimeStyles.AssumeLocal;
			else
				styles = DateTimeStyles.AssumeUniversal;

			// AdjustToUniversal is added only when the target is not the UI. A UI string "10:00"
			// parsed for a service therefore comes back as its UTC time with Kind Utc. Parsed for
			// the UI, it stays local.
			if (toLocation != ValueLocation.UI)
				styles |= DateTimeStyles.AdjustToUniversal;

			return styles;
		}

        /// <summary>
        /// Method that will do a standard "encoding" on a string prior to using it in a filter expression.
        /// </summary>
        /// <param name="input">String to modify before used in a filter expression.</param>
        /// <returns>
        /// A <see cref="string"/> that can be used in a Filter query.
        /// </returns>
        public static string EncodeStringForFiltering(this string input)
        {
            // Single quotes are doubled and the whole text is wrapped in quotes, as filter
            // expressions expect for string literals. O'Brien becomes 'O''Brien'. A null input
            // throws on Replace.
            var result = "'" + input.Replace("'", "''") + "'";

            return result;
        }

		/// <summary>
		/// Method to convert a <see cref="TimeSpan"/> into a human-readable format based on the default component parts.
		/// </summary>
		/// <example>
		/// 4.0 days, 2.0 hours
		/// 3.0 hours, 14.0 minutes
		/// 5.0 minutes
		/// 0.0 seconds
		/// </example>
		/// <param name="ts">
		/// <para>
		/// The <see cref="TimeSpan"/> value to present.
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// A human-readable formatted string, representing the time span.
		/// </para>
		/// </returns>
		public static string ToHumanReadable(this TimeSpan ts)
		{
			// The default shows every part, spelled out, with one decimal place and the 1% noise
			// rule, e.g. "4.0 days, 2.0 hours".
			return ts.ToHumanReadable(TimeSpanParts.All, false, 1);
		}

		/// <summary>
		/// Method to convert a <see cref="TimeSpan"/> into a human-readable format.
		/// </summary>
		/// <example>
		/// 4 days, 2 hours
		/// 3 hours, 14 minutes
		/// 5 minutes
		/// 4 days, 2 hours, 3 minutes, 43 seconds
		/// 1 second
		/// 5 seconds
		/// </example>
		/// <param name="ts">
		/// <para>
		/// The <see cref="TimeSpan"/> value to present.
		/// </para>
		/// </param>
		/// <param name="parts">
		/// <para>
		/// The elements of the <see cref="TimeSpan"/> to include.
		/// </para>
		/// </param>
		/// <param name="abbreviate">
		/// <para>
		/// A flag indicating whether units should be abbreviated ("d" instead of "days") or spelled out ("day" instead of "days").
		/// </para>
		/// </param>
		/// <param name="precision">
		/// <para>
		/// An integer specifying how many decimal places to include.
		/// </para>
		/// </param>
		/// <param name="noiseFactor">
		/// <para>
		/// A percentage (as a decimal), indicating the time span size precision at which time increments should be disregarded.
		/// The goal of this argument is to eliminate time increments from the human-readable string when those time increments
		/// are of so little consequence to the overall time interval that their inclusion adds "noise" to the conversion.
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// A human-readable formatted string, representing the time span.
		/// </para>
		/// </returns>
		public static string ToHumanReadable(this TimeSpan ts, TimeSpanParts parts, bool abbreviate, int precision, double noiseFactor = .01)
		{
			// The format string is built from precision, so a precision of 1 gives "{0:N1}{1}"
			// abbreviated or "{0:N1} {1}" spelled out. AppendFormat is given no provider, so the
			// current culture's separators are used.
			StringBuilder sb = new StringBuilder();
			string daysUnit     = abbreviate ? @"d" : @"day";
			string hoursUnit    = abbreviate ? @"h" : @"hour";
			string minutesUnit  = abbreviate ? @"m" : @"minute";
			string secondsUnit  = abbreviate ? @"s" : @"second";
			string separator    = abbreviate ? @" " : @", ";
			string format       = abbreviate ? @"{0:N" + precision.ToString() + @"}{1}" : @"{0:N" + precision.ToString() + @"} {1}";
			TimeSpan seedTS = ts;

			/* noiseFactor parameter:
			 * If the whole days of the TimeSpan seedTS constitute less than noiseFactor of the total days, do not include days in the human-readable string.
			 * If the whole hours of the TimeSpan seedTS constitute less than noiseFactor of the total hours, do not include hours in the human-readable string.
			 * If the whole minutes of the TimeSpan seedTS constitute less than noiseFactor of the total minutes, do not include minutes in the human-readable string.
			 * If the whole seconds of the TimeSpan seedTS constitute less than noiseFactor of the total seconds, do not include seconds in the human-readable string.
			 * A part is only dropped when at least one other part remains.
			 */
			if 
			(
				(parts & TimeSpanParts.Days) == TimeSpanParts.Days
				&& 
				(
					seedTS.Days / seedTS.TotalDays < noiseFactor
					&&
					(parts & ~TimeSpanParts.Days) > 0
				)
			)
				parts &= ~TimeSpanParts.Days;
			
			// These checks run in order from days to seconds, and each one sees the parts already
			// cleared above it. The "other part remains" test is what keeps the last requested
			// part from ever being removed.
			if
			(
				(parts & TimeSpanParts.Hours) == TimeSpanParts.Hours
				&&
				(
					seedTS.Hours / seedTS.TotalHours < noiseFactor
					&&
					(parts & ~TimeSpanParts.Hours) > 0
				)
			)
				parts &= ~TimeSpanParts.Hours;

			if
			(
				(parts & TimeSpanParts.Minutes) == TimeSpanParts.Minutes
				&&
				(
					seedTS.Minutes / seedTS.TotalMinutes < noiseFactor
					&&
					(parts & ~TimeSpanParts.Minutes) > 0
				)
			)
				parts &= ~TimeSpanParts.Minutes;
			
			if
			(
				(parts & TimeSpanParts.Seconds) == TimeSpanParts.Seconds
				&&
				(
					seedTS.Seconds / seedTS.TotalSeconds < noiseFactor
					&&
					(parts & ~TimeSpanParts.Seconds) > 0
				)
			)
				parts &= ~TimeSpanParts.Seconds;

			// Days.
			if ((parts & TimeSpanParts.Days) == TimeSpanParts.Days)
			{
				/* Subtract the hours, minutes and seconds that are presented as parts of their own from a temporary TimeSpan "x",
				 * so that the remainder holds the time that is presented as days.
				 */
				TimeSpan x = seedTS.Subtract(TimeSpan.FromHours((parts & TimeSpanParts.Hours) == TimeSpanParts.Hours ? seedTS.Hours : 0));
				// Only the parts still requested are taken out, so a dropped part's time stays in
				// the days figure as a fraction rather than vanishing.
				x = x.Subtract(TimeSpan.FromMinutes((parts & TimeSpanParts.Minutes) == TimeSpanParts.Minutes ? seedTS.Minutes : 0));
				TimeSpan tsDaysOnly = x.Subtract(TimeSpan.FromSeconds((parts & TimeSpanParts.Seconds) == TimeSpanParts.Seconds ? seedTS.Seconds : 0));
				
				// Only present the days if they do not round to zero at the requested precision.
				if (Math.Round(tsDaysOnly.TotalDays, precision) > 0)
				{
					// The unrounded total is formatted here, but the N format rounds it to
					// precision for display, matching the Math.Round checks around it.
					sb.AppendFormat(format, tsDaysOnly.TotalDays, daysUnit);

					// Spelled-out units are plural unless the rounded value is exactly one.
					if (Math.Round(tsDaysOnly.TotalDays, precision) != 1  &&  !abbreviate)
						sb.Append("s");

					// Remove the presented days from the remaining time span.
					seedTS = seedTS.Subtract(TimeSpan.FromDays(Math.Round(tsDaysOnly.TotalDays, precision)));
				}
			}
			
			// Hours.
			// See the comments for the days section for a primary explanation of how this part works.
			if ((parts & TimeSpanParts.Hours) == TimeSpanParts.Hours)
			{
				// Days still in seedTS are taken out here only when days are requested. Otherwise
				// they stay in and show as hours, so 1 day, 2 hours without Days becomes "26
				// hours".
				TimeSpan x = seedTS.Subtract(TimeSpan.FromDays((parts & TimeSpanParts.Days) == TimeSpanParts.Days ? seedTS.Days : 0));
				x = x.Subtract(TimeSpan.FromMinutes((parts & TimeSpanParts.Minutes) == TimeSpanParts.Minutes ? seedTS.Minutes : 0));
				TimeSpan tsHrsonly = x.Subtract(TimeSpan.FromSeconds((parts & TimeSpanParts.Seconds) == TimeSpanParts.Seconds ? seedTS.Seconds : 0));

				// If the TimeSpan seedTS has hours, add the separator if the StringBuilder already contains other information,
				// and then append the values from the TimeSpan seedTS to the sb variable.
				if (Math.Round(tsHrsonly.TotalHours, precision) > 0)
				{
					if (sb.Length != 0)
						sb.Append(separator);

					sb.AppendFormat(format, tsHrsonly.TotalHours, hoursUnit);

					if (Math.Round(tsHrsonly.TotalHours, precision) != 1  &&  !abbreviate)
						sb.Append("s");

					seedTS = seedTS.Subtract(TimeSpan.FromHours(Math.Round(tsHrsonly.TotalHours, precision)));
				}
				else
				{
					// If nothing has been presented yet and no smaller part follows, present the hours even though they round to zero.
					if (sb.Length == 0  &&  (parts & TimeSpanParts.Minutes) != TimeSpanParts.Minutes  &&  (parts & TimeSpanParts.Seconds) != TimeSpanParts.Seconds)
					{
						sb.AppendFormat(format, tsHrsonly.TotalHours, hoursUnit);

						if (Math.Round(tsHrsonly.TotalHours, precision) != 1  &&  !abbreviate)
							sb.Append("s");

						seedTS = seedTS.Subtract(TimeSpan.FromHours(Math.Round(tsHrsonly.TotalHours, precision)));
					}
				}
			}
			
			// Minutes.
			// See the comments for the days section for a primary explanation of how this part works.
			if ((parts & TimeSpanParts.Minutes) == TimeSpanParts.Minutes)
			{
				TimeSpan x = seedTS.Subtract(TimeSpan.FromDays((parts & TimeSpanParts.Days) == TimeSpanParts.Days ? seedTS.Days : 0));
				x = x.Subtract(TimeSpan.FromHours((parts & TimeSpanParts.Hours) == TimeSpanParts.Hours ? seedTS.Hours : 0));
				TimeSpan tsMinonly = x.Subtract(TimeSpan.FromSeconds((parts & TimeSpanParts.Seconds) == TimeSpanParts.Seconds ? seedTS.Seconds : 0));

				// If the TimeSpan seedTS has minutes, add the separator if the StringBuilder already contains other information,
				// and then append the values from the TimeSpan seedTS to the sb variable.
				if (Math.Round(tsMinonly.TotalMinutes, precision) > 0)
				{
					if (sb.Length != 0)
						sb.Append(separator);

					sb.AppendFormat(format, tsMinonly.TotalMinutes, minutesUnit);

					if (Math.Round(tsMinonly.TotalMinutes, precision) != 1  &&  !abbreviate)
						sb.Append("s");

					seedTS = seedTS.Subtract(TimeSpan.FromMinutes(Math.Round(tsMinonly.TotalMinutes, precision)));
				}
				else
				{
					// If nothing has been presented yet and seconds do not follow, present the minutes even though they round to zero.
					if (sb.Length == 0  &&  (parts & TimeSpanParts.Seconds) != TimeSpanParts.Seconds)
					{
						sb.AppendFormat(format, tsMinonly.TotalMinutes, minutesUnit);

						if (Math.Round(tsMinonly.TotalMinutes, precision) != 1  &&  !abbreviate)
							sb.Append("s");

						seedTS = seedTS.Subtract(TimeSpan.FromMinutes(Math.Round(tsMinonly.TotalMinutes, precision)));
					}
				}
			}
			
			//Seconds.
			// See the comments for the days section for a primary explanation of how this part works.
			if ((parts & TimeSpanParts.Seconds) == TimeSpanParts.Seconds)
			{
				TimeSpan x = seedTS.Subtract(TimeSpan.FromDays((parts & TimeSpanParts.Days) == TimeSpanParts.Days ? seedTS.Days : 0));
				x = x.Subtract(TimeSpan.FromHours((parts & TimeSpanParts.Hours) == TimeSpanParts.Hours ? seedTS.Hours : 0));
				TimeSpan tsSecOnly = x.Subtract(TimeSpan.FromMinutes((parts & TimeSpanParts.Minutes) == TimeSpanParts.Minutes ? seedTS.Minutes : 0));

				/* If the TimeSpan seedTS has seconds, add the separator if the StringBuilder already contains other information,
				 * and then append the seconds to the sb variable.
				 * If it doesn't and nothing has been presented yet, the seconds are presented anyway, so the output is never empty.
				 */
				if (Math.Round(tsSecOnly.TotalSeconds, precision) > 0)
				{
					if (sb.Length != 0)
						sb.Append(separator);

					sb.AppendFormat(format, tsSecOnly.TotalSeconds, secondsUnit);
					
					if (Math.Round(tsSecOnly.TotalSeconds, precision) != 1  &&  !abbreviate)
						sb.Append("s");
				}
				else if (sb.Length == 0)
				{
					sb.AppendFormat(format, tsSecOnly.TotalSeconds, secondsUnit);

					if (Math.Round(tsSecOnly.TotalSeconds, precision) != 1  &&  !abbreviate)
						sb.Append("s");
				}
			}

			// The result can be empty only when none of the four parts was requested at all.
			return sb.ToString();
		}

		/// <summary>
		/// Method to serialize an object to XML, and return the XML as a <see cref="string"/>.
		/// </summary>
		/// <typeparam name="T">The type of object to serialize.</typeparam>
		/// <param name="obj">The object to serialize.</param>
		/// <returns>A <see cref="string"/> containing the serialized XML.</returns>
		public static string Serialize<T>(this T obj)
		{
			// StringWriter reports UTF-16, so the XML declaration in the returned text names that
			// encoding.
			using (StringWriter sw = new StringWriter())
			{
				// The runtime type is used, not T, so an object passed through a base-typed
				// variable serializes as its actual type. A null obj throws here.
				XmlSerializer xs = new XmlSerializer(obj.GetType());
				xs.Serialize(sw, obj);
				return sw.ToString();
			}
		}

		/// <summary>
		/// Method to deserialize an XML <see cref="string"/> into a defined object.
		/// </summary>
		/// <typeparam name="T">The type of object to create.</typeparam>
		/// <param name="s">The XML <see cref="string"/> to deserialize into an object.</param>
		/// <returns>The deserialized object.</returns>
		public static T Deserialize<T>(this string s)
		{
			using (StringReader sr = new StringReader(s))
			{
				// Deserialization uses T itself, so the XML root must match T. Output from
				// Serialize of a derived object read back as its base type can fail for that
				// reason.
				XmlSerializer xs = new XmlSerializer(typeof(T));
				// The result is cast to T, which fits because the serializer was built for
				// typeof(T).
				return (T)xs.Deserialize(sr); 
			}
		}
	}

}
