using System;
using System.ComponentModel;
using System.Reflection;

namespace Epic.Release.Extensions
{
	public static class EnumExtensions
	{
		/// <summary>
		/// The text of the member's [Description], or null when it has none.
		/// </summary>
		public static string ToDescription(this Enum value)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			return field?.GetCustomAttribute<DescriptionAttribute>(false)?.Description;
		}
	}
}
