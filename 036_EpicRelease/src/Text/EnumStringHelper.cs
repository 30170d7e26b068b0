using System;
using System.ComponentModel;
using System.Reflection;

namespace Epic.Release.Text
{
    public static class EnumStringHelper
    {
        /// <summary>
        /// The member of TEnum whose [Description] or name equals the text (description first, case-insensitive).
        /// </summary>
        public static bool TryGetEnumFromDescriptionOrStringValue<TEnum>(string text, out TEnum result) where TEnum : struct
        {
            result = default(TEnum);
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            foreach (FieldInfo field in typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var description = field.GetCustomAttribute<DescriptionAttribute>();
                if (description != null && string.Equals(description.Description, text, StringComparison.OrdinalIgnoreCase))
                {
                    result = (TEnum)field.GetValue(null);
                    return true;
                }
            }

            return Enum.TryParse(text, true, out result) && Enum.IsDefined(typeof(TEnum), result);
        }
    }
}
