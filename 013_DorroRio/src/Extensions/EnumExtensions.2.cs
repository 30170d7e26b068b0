using System;
using System.ComponentModel;

namespace DorroRio.Extensions
{
    /// <summary>
    /// <see cref="Enum"/> extension methods.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Gets a description associated with an enum value.
        /// </summary>
        /// <param name="value">An Enum value.</param>
        /// <returns>Description of the enum value.</returns>
        public static string ToDescription(this Enum value)
        {
            // GetMember finds the named enum field; a value with no single field, such as a flag
            // combination, finds none and falls back to ToString.
            System.Reflection.MemberInfo[] info = value.GetType().GetMember(value.ToString());
            if (info != null && info.Length > 0)
            {
                object[] attributes = info[0].GetCustomAttributes(
                    typeof(DescriptionAttribute),
                    true);

                if (attributes != null && attributes.Length > 0)
                {
                    // The first non-empty description wins; an empty one is skipped.
                    foreach (object attribute in attributes)
                    {
                        string description = ((DescriptionAttribute)attribute).Description;

                        if (!string.IsNullOrEmpty(description))
                        {
                            return description;
                        }
                    }
                }
            }

            // Without a usable description the enum name, or its number, is returned.
            return value.ToString();
        }
    }
}
