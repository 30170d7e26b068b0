using System;
using System.Collections;
using System.Reflection;
using System.Windows.Media;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// A set of helpers for allowing the dispatching of calls to Web Services via Reflections API.
    /// </summary>
    public static class ReflectionsHelpers
    {
        /// <summary>
        /// The int value returned in the event of an error.
        /// </summary>
        public static int IntErrorReturnValue = -1;

        /// <summary>
        /// The double value returned in the event of an error.
        /// </summary>
        public static double DoubleErrorReturnValue = Double.MinValue;

        /// <summary>
        /// The DateTime value returned in the event of an error.
        /// </summary>
        public static DateTime DateTimeErrorReturnValue = DateTime.MinValue;

        /// <summary>
        /// Use Reflections API to extract an IList from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>IList # of the extracted value.</returns>
        public static IList GetReflectionsIList(object resultObj, string propName)
        {
            // Argument check
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                // Every getter in this class reports bad arguments, a missing property and an
                // unreadable value with the same return value, so callers cannot tell these cases
                // apart.
                return null;
            }

            // GetProperty matches public instance or static properties by exact, case-sensitive
            // name. If two properties share the name, for example through hiding with new, it
            // throws AmbiguousMatchException, and that exception is not caught here.
            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            // Handle bad propName
            if (pInfo == null)
            {
                return null;
            }

            // A value of a type that does not implement IList comes back as null, the same as a
            // missing property.
            return pInfo.GetValue(resultObj, null) as IList;
        }

        /// <summary>
        /// Use Reflections API to extract an IDictionary from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>IDictionary # of the extracted value.</returns>
        public static IDictionary GetReflectionsIDictionary(object resultObj, string propName)
        {
            // Argument check
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                return null;
            }

            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            // Handle bad propName
            if (pInfo == null)
            {
                return null;
            }

            // A value of a type that does not implement IDictionary comes back as null, the same
            // as a missing property.
            return pInfo.GetValue(resultObj, null) as IDictionary;
        }

        /// <summary>
        /// Use Reflections API to extract an object from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>object # of the extracted value.</returns>
        public static object GetReflectionsObject(object resultObj, string propName)
        {
            // Argument check
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                return null;
            }

            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            // Handle bad propName
            if (pInfo == null)
            {
                return null;
            }

            // The value is returned as it is, with no conversion. Value types arrive boxed.
            return pInfo.GetValue(resultObj, null);
        }

        /// <summary>
        /// Use Reflections API to extract a DateTime from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>DateTime # of the extracted value.</returns>
        public static DateTime GetReflectionsDateTime(object resultObj, string propName)
        {
            // Argument check
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                return DateTimeErrorReturnValue;
            }

            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            // Handle bad propName
            if (pInfo == null)
            {
                return DateTimeErrorReturnValue;
            }

            try
            {
                // The cast unboxes only an actual DateTime. A null value, a string or a
                // DateTimeOffset throws and falls through to the error value below.
                return (DateTime)pInfo.GetValue(resultObj, null);
            }
            catch
            {
                return DateTimeErrorReturnValue;
            }
        }

        /// <summary>
        /// Use Reflections API to extract an int from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>int # of the extracted value.</returns>
        public static int GetReflectionsInt(object resultObj, string propName)
        {
            // -1 is also a valid int, so a property holding -1 cannot be told apart from a
            // failure.
            int rc = IntErrorReturnValue;

            // Argument check
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                return rc;
            }

            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            // Handle bad propName
            if (pInfo == null)
            {
                return rc;
            }

            object val = pInfo.GetValue(resultObj, null);

            if (val == null)
            {
                return IntErrorReturnValue;
            }

            // The value goes through ToString and parsing rather than a cast, so an int stored as
            // a long, a short or a numeric string also works. A decimal such as "3.5" fails to
            // parse, and any value outside the Int32 range, for example 3000000000, also fails.
            if (Int32.TryParse(val.ToString(), out rc))
            {
                return rc;
            }

            return IntErrorReturnValue;
        }

        /// <summary>
        /// Use Reflections API to extract an int[] from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>int[] # of the extracted value.</returns>
        public static int[] GetReflectionsIntArray(object resultObj, string propName)
        {
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                return null;
            }

            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            if (pInfo == null)
            {
                return null;
            }

            // Only a true int[] matches. A List<int> or a long[] returns null.
            return pInfo.GetValue(resultObj, null) as int[];
        }

        /// <summary>
        /// Use Reflections API to extract a double from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>double # of the extracted value.</returns>
        public static double GetReflectionsDouble(object resultObj, string propName)
        {
            // Double.MinValue, about -1.8E308, is the failure marker. It stays distinct from zero
            // and from any realistic reading.
            double rc = DoubleErrorReturnValue;

            // Argument check
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                return rc;
            }

            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            // Handle bad propName
            if (pInfo == null)
            {
                return rc;
            }

            object val = pInfo.GetValue(resultObj, null);

            if (val == null)
            {
                return DoubleErrorReturnValue;
            }

            // Parsing uses the current culture, and ToString uses it too, so a round trip on the
            // same machine matches. A string value written with a different decimal separator may
            // misparse or fail.
            if (double.TryParse(val.ToString(), out rc))
            {
                return rc;
            }

            return DoubleErrorReturnValue;
        }

        /// <summary>
        /// Use Reflections API to extract a bool from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>Bool # of the extracted value.</returns>
        public static bool GetReflectionsBool(object resultObj, string propName)
        {
            bool rc = false;

            // Argument check
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                return false;
            }

            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            // Handle bad propName
            if (pInfo == null)
            {
                return false;
            }

            object val = pInfo.GetValue(resultObj, null);

            if (val == null)
            {
                return false;
            }

            // Any value that does not parse, including "1" and "yes", leaves rc false. False
            // therefore covers both a real false and a failure.
            bool.TryParse(val.ToString(), out rc);

            return rc;
        }

        /// <summary>
        /// Use Reflections API to extract a string from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>String # of the extracted value.</returns>
        public static string GetReflectionsString(object resultObj, string propName)
        {
            // Argument check
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                return null;
            }

            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            // Handle bad propName
            if (pInfo == null)
            {
                return null;
            }

            object val = pInfo.GetValue(resultObj, null);

            if (val == null)
            {
                return null;
            }

            // Non-string values are converted with ToString, so an enum gives its name and a
            // DateTime gives its current-culture text.
            return val.ToString();
        }

        /// <summary>
        /// Use Reflections API to extract a string[] from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>string[] # of the extracted value.</returns>
        public static string[] GetReflectionsStringArray(object resultObj, string propName)
        {
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                return null;
            }

            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            if (pInfo == null)
            {
                return null;
            }

            // Only a true string[] matches. Other collections of strings return null.
            return pInfo.GetValue(resultObj, null) as string[];
        }

        /// <summary>
        /// Use Reflections API to extract a Color from an object.
        /// </summary>
        /// <param name="resultObj">The object to extract from.</param>
        /// <param name="propName">The property name to extract.</param>
        /// <returns>Color of the extracted value.</returns>
        public static Color GetReflectionsColor(object resultObj, string propName)
        {
            // Argument check
            if ((resultObj == null) || string.IsNullOrEmpty(propName))
            {
                return Colors.Transparent;
            }

            PropertyInfo pInfo = resultObj.GetType().GetProperty(propName);

            // Handle bad propName
            if (pInfo == null)
            {
                return Colors.Transparent;
            }

            // The property must hold a string, such as a color name or "#AARRGGBB". A property
            // that already holds a Color gives Transparent.
            string val = pInfo.GetValue(resultObj, null) as string;

            if (val == null)
            {
                return Colors.Transparent;
            }

            try
            {
                // ConvertFromString throws FormatException on unknown text. The catch maps that to
                // Transparent, the same result as every other failure.
                return (Color)ColorConverter.ConvertFromString(val);
            }
            catch
            {
                return Colors.Transparent;
            }
        }
    }
}
