#region Using Directives

using System;

#endregion

namespace DorroRio.Extensions
{
    /// <summary>
    /// Extensions for <see cref="Enum"/>
    /// </summary>
    public static class EnumExtensions
    {
        #region Methods

        /// <summary>
        /// Converts an Enum to a  string description
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The description if it exists, otherwise the <see cref="Enum.ToString()"/> value.</returns>
        /// <exception cref="ArgumentException">Throws an exception if the result of <see cref="Enum.ToString()"/> is null</exception>
        public static String ToDescription(this System.Enum value)
        {
            Type type = value.GetType();
            String valueAsString = value.ToString();
            // Combined flag values ("A, B") and undefined numeric values have no member of that
            // name, so the lookup comes back empty and the plain string is returned.
            System.Reflection.MemberInfo[] memInfo = type.GetMember(valueAsString);

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), true);

                if (attrs != null && attrs.Length > 0)
                {
                    foreach (object obj in attrs)
                    {
                        string retVal = ((System.ComponentModel.DescriptionAttribute)obj).Description;
                        // An empty Description is skipped, so the name is returned instead of a
                        // blank label.
                        if (!String.IsNullOrEmpty(retVal))
                        {
                            return retVal;
                        }
                    }
                }
            }

            return valueAsString;
        }

        /// <summary>
        /// Converts an Enum to a number as a string representation,
        /// preserving the underlying numeric value of the enumerated type.
        /// </summary>        
        public static string ToNumberString(this System.Enum thisValue)
        {
            // "D" gives the underlying integer, e.g. a member whose value is 3 gives "3".
            return thisValue.ToString("D");
        }

        #endregion
    }
}
