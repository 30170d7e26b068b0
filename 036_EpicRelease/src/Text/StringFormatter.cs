using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Epic.Release.Text
{
	public static class StringFormatter
	{
		private static readonly Regex NamedToken = new Regex(@"\{(?<name>[^{}]+)\}", RegexOptions.Compiled);

		/// <summary>
		/// The singular form for a count of one, else the plural form.
		/// </summary>
		public static string ChoosePlurality(int count, string singular, string plural) => count == 1 ? singular : plural;

		/// <summary>
		/// "a, b, c".
		/// </summary>
		public static string FormatCommaDelimited<T>(IEnumerable<T> items) => string.Join(", ", items);

		/// <summary>
		/// "a", "a or b", "a, b, or c".
		/// </summary>
		public static string FormatCommaDelimitedOr<T>(IEnumerable<T> items)
		{
			var list = items.Select(x => Convert.ToString(x)).ToList();
			switch (list.Count)
			{
				case 0:
					return string.Empty;
				case 1:
					return list[0];
				case 2:
					return list[0] + " or " + list[1];
				default:
					return string.Join(", ", list.Take(list.Count - 1)) + ", or " + list[list.Count - 1];
			}
		}

		public static IEnumerable<string> GetItemsWrappedWithQuotes(IEnumerable<string> items) => items.Select(x => "\"" + x + "\"");

		/// <summary>
		/// Replaces each {Name} whose name is a key of variables (ignoring case) with its value; other text stays.
		/// </summary>
		public static string FormatNamed(string format, IDictionary<string, string> variables)
		{
			if (format == null)
			{
				return null;
			}

			var lookup = new Dictionary<string, string>(variables ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
			return NamedToken.Replace(format, m => lookup.TryGetValue(m.Groups["name"].Value, out string value) ? value : m.Value);
		}

		/// <summary>
		/// Wraps a value in double quotes, doubling the quotes inside it, as Windows Installer property values are written.
		/// </summary>
		public static string QualifyWindowsInstallerPropertyValue(string value)
		{
			return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// Undoes the double-quote qualification: strips one pair of enclosing quotes and undoubles the quotes inside.
		/// A value not enclosed in quotes is returned unchanged.
		/// </summary>
		public static string UnqualifyDoubleQuoteValue(string value)
		{
			if (value == null || value.Length < 2 || value[0] != '"' || value[value.Length - 1] != '"')
			{
				return value;
			}

			return value.Substring(1, value.Length - 2).Replace("\"\"", "\"");
		}

		/// <summary>
		/// Splits a command line into its pieces at blanks outside double quotes; the quotes are removed.
		/// </summary>
		public static IEnumerable<string> ParseCommandPieces(this string commandLine)
		{
			var pieces = new List<string>();
			if (commandLine == null)
			{
				return pieces;
			}

			var current = new StringBuilder();
			bool inQuotes = false;
			bool hasPiece = false;
			foreach (char c in commandLine)
			{
				if (c == '"')
				{
					inQuotes = !inQuotes;
					hasPiece = true;
				}
				else if (char.IsWhiteSpace(c) && !inQuotes)
				{
					if (hasPiece)
					{
						pieces.Add(current.ToString());
						current.Clear();
						hasPiece = false;
					}
				}
				else
				{
					current.Append(c);
					hasPiece = true;
				}
			}

			if (hasPiece)
			{
				pieces.Add(current.ToString());
			}

			return pieces;
		}
	}
}
