namespace DorroRio.Extensions
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Static class that provides enum utilities. This class supports the default library and can be used directly.
    /// </summary>
    public static class EnumUtils
    {
        /// <summary>
        /// Converts a <paramref name="value"/> to its respective enum value from the <paramref name="enumType"/>.
        /// </summary>
        /// <param name="value">The description for an enum value of type <paramref name="enumType"/>.</param>
        /// <param name="enumType">The type of the enum from which to match the description <paramref name="value"/>.</param>
        /// <returns>The enum value where the enum description matches the <paramref name="value"/>.</returns>
        ///  <exception cref="InvalidEnumArgumentException">Thrown when enum does not have a Description attribute matching <paramref name="value"/>.</exception>
        public static Enum FromDescription(string value, Type enumType)
        {
            // Scans the members in Enum.GetValues order, which sorts by unsigned value, and
            // returns the first match. Members that share a description can never return the later
            // one. == is ordinal and case-sensitive. A non-enum enumType throws ArgumentException.
            foreach (Enum enumValue in Enum.GetValues(enumType))
            {
                if (value == EnumExtensions.ToDescription(enumValue))
                {
                    return enumValue;
                }
            }

            // Not found
            throw new InvalidEnumArgumentException(string.Format("An enum of type {0} does not have a description matching {1}", enumType, value));
        }

        /// <summary>
        /// Converts a <paramref name="value"/> to its respective enum value from the <paramref name="enumType"/>. If none is found but a <paramref name="defaultValue"/> is provided, returns that <paramref name="defaultValue"/>.
        /// </summary>
        /// <param name="value">The description for an enum value of type <paramref name="enumType"/>.</param>
        /// <param name="enumType">The type of the enum from which to match the description <paramref name="value"/>.</param>
        /// <param name="defaultValue">The default enum value tho return when the description <paramref name="value"/> fails to match any enum value.</param>
        /// <returns>The enum value where the enum description matches value; if none is found, the <paramref name="defaultValue"/>.</returns>
        public static Enum FromDescription(string value, Type enumType, Enum defaultValue)
        {
            // Same scan as the throwing overload. defaultValue is returned as given; it may be
            // null and is not checked against enumType.
            foreach (Enum enumValue in Enum.GetValues(enumType))
            {
                if (value == EnumExtensions.ToDescription(enumValue))
                {
                    return enumValue;
                }
            }

            // Not found
            return defaultValue;
        }
    }
}
