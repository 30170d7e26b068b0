using System;
using Epic.Release.Extensions;

namespace Epic.Release.Text
{
	public static class EnumTextExtensions
	{
		/// <summary>
		/// The member's [Description] text, else its name.
		/// </summary>
		public static string GetDescriptionOrToString(this Enum value)
		{
			string description = value.ToDescription();
			return string.IsNullOrEmpty(description) ? value.ToString() : description;
		}
	}
}
