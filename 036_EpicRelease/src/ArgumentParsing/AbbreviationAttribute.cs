using System;
using System.Reflection;

namespace Epic.Release.ArgumentParsing
{
	/// <summary>
	/// A short name by which an enum member may be given on the command line.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class AbbreviationAttribute : Attribute
	{
		public AbbreviationAttribute(string abbreviation)
		{
			Abbreviation = abbreviation ?? throw new ArgumentNullException(nameof(abbreviation));
		}

		public string Abbreviation { get; }

		/// <summary>
		/// Finds the member of TEnum whose abbreviation equals the input, ignoring case.
		/// </summary>
		public static bool TryParseEnum<TEnum>(string input, out TEnum value) where TEnum : struct
		{
			foreach (FieldInfo field in typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				var attribute = field.GetCustomAttribute<AbbreviationAttribute>();
				if (attribute != null && string.Equals(attribute.Abbreviation, input ?? string.Empty, StringComparison.OrdinalIgnoreCase))
				{
					value = (TEnum)field.GetValue(null);
					return true;
				}
			}

			value = default;
			return false;
		}
	}
}
