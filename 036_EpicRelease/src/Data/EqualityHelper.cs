using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Data
{
	/// <summary>
	/// Null-safe equality, comparison and hash-code helpers used by the value objects' Equals and GetHashCode.
	/// </summary>
	public static class EqualityHelper
	{
		private const int HashSeed = 17;
		private const int HashMultiplier = 31;

		/// <summary>
		/// True when the answer is known from references alone (same reference, or one of them null); equal then holds it.
		/// </summary>
		public static bool AreReferenceEqualOrNull<T>(T x, T y, out bool equal) where T : class
		{
			if (ReferenceEquals(x, y))
			{
				equal = true;
				return true;
			}

			if (x is null || y is null)
			{
				equal = false;
				return true;
			}

			equal = false;
			return false;
		}

		public static bool IsReferenceNull<T>(T value) where T : class => value is null;

		public static int CompositeHashCode(params int[] hashCodes)
		{
			unchecked
			{
				int hash = HashSeed;
				if (hashCodes != null)
				{
					foreach (int code in hashCodes)
					{
						hash = hash * HashMultiplier + code;
					}
				}

				return hash;
			}
		}

		public static int SafeGetHashCode<T>(this T value) => value == null ? 0 : value.GetHashCode();

		public static int SafeGetHashCode<T>(IEqualityComparer<T> comparer, T value)
		{
			if (value == null)
			{
				return 0;
			}

			return (comparer ?? EqualityComparer<T>.Default).GetHashCode(value);
		}

		/// <summary>
		/// With nullEqualsEmpty a null string hashes as the empty string.
		/// </summary>
		public static int GetSafeStringHashCode(StringComparer comparer, string value, bool nullEqualsEmpty = false)
		{
			if (value == null)
			{
				if (!nullEqualsEmpty)
				{
					return 0;
				}

				value = string.Empty;
			}

			return comparer.GetHashCode(value);
		}

		/// <summary>
		/// With nullEqualsEmpty null and the empty string count as equal; with ignoreTrailingWhitespaces "a " equals "a".
		/// </summary>
		public static bool AreStringsEqual(this StringComparer comparer, string x, string y, bool nullEqualsEmpty = false, bool ignoreTrailingWhitespaces = false)
			=> AreStringsEqual<StringComparer>(comparer, x, y, nullEqualsEmpty, ignoreTrailingWhitespaces);

		/// <summary>
		/// As above with any string comparer.
		/// </summary>
		public static bool AreStringsEqual<TComparer>(TComparer comparer, string x, string y, bool nullEqualsEmpty)
			where TComparer : IEqualityComparer<string>
			=> AreStringsEqual(comparer, x, y, nullEqualsEmpty, false);

		private static bool AreStringsEqual<TComparer>(TComparer comparer, string x, string y, bool nullEqualsEmpty, bool ignoreTrailingWhitespaces)
			where TComparer : IEqualityComparer<string>
		{
			if (nullEqualsEmpty)
			{
				x = x ?? string.Empty;
				y = y ?? string.Empty;
			}

			if (ignoreTrailingWhitespaces)
			{
				x = x?.TrimEnd();
				y = y?.TrimEnd();
			}

			return comparer.Equals(x, y);
		}

		public static int CompareStrings(StringComparer comparer, string x, string y, bool nullEqualsEmpty = false)
		{
			if (nullEqualsEmpty)
			{
				x = x ?? string.Empty;
				y = y ?? string.Empty;
			}

			return comparer.Compare(x, y);
		}

		/// <summary>
		/// Lookup keys compare ordinal ignoring case, with null and empty alike.
		/// </summary>
		public static bool SafeCompareStringsForLookup(string x, string y) => AreStringsEqual(StringComparer.OrdinalIgnoreCase, x, y, true);

		/// <summary>
		/// Hash of the given parts, strings compared ignoring case.
		/// </summary>
		public static int GetCaseInsensitiveComposite(params object[] parts)
		{
			return CompositeHashCode((parts ?? new object[0])
				.Select(p => p is string s ? StringComparer.OrdinalIgnoreCase.GetHashCode(s) : SafeGetHashCode(p))
				.ToArray());
		}

		public static bool AreObjectsEqual<T>(T x, T y) => EqualityComparer<T>.Default.Equals(x, y);

		public static bool AreEnumerablesEqual<T>(IEnumerable<T> x, IEnumerable<T> y, bool exactMatch = true)
			=> AreEnumerablesEqual(EqualityComparer<T>.Default, x, y, exactMatch);

		/// <summary>
		/// exactMatch: same items in the same order; otherwise the same items with the same counts in any order.
		/// Two nulls are equal, null and non-null are not.
		/// </summary>
		public static bool AreEnumerablesEqual<T>(IEqualityComparer<T> comparer, IEnumerable<T> x, IEnumerable<T> y, bool exactMatch = true)
		{
			if (ReferenceEquals(x, y))
			{
				return true;
			}

			if (x == null || y == null)
			{
				return false;
			}

			comparer = comparer ?? EqualityComparer<T>.Default;

			if (exactMatch)
			{
				return x.SequenceEqual(y, comparer);
			}

			var xList = x.ToList();
			var yList = y.ToList();
			if (xList.Count != yList.Count)
			{
				return false;
			}

			foreach (var item in xList)
			{
				int index = yList.FindIndex(other => comparer.Equals(item, other));
				if (index < 0)
				{
					return false;
				}

				yList.RemoveAt(index);
			}

			return true;
		}

		/// <summary>
		/// AreEnumerablesEqual for a comparer of any type; shouldEnumeratorOrderOrderMatter is exactMatch.
		/// </summary>
		public static bool AreEnumerablesEqual<TComparer, T>(TComparer comparer, IEnumerable<T> x, IEnumerable<T> y, bool shouldEnumeratorOrderOrderMatter)
			where TComparer : IEqualityComparer<T>
			=> AreEnumerablesEqual<T>(comparer, x, y, shouldEnumeratorOrderOrderMatter);

		/// <summary>
		/// Order-independent hash of the items, so it agrees with AreEnumerablesEqual in either mode.
		/// </summary>
		public static int SafeGetCollectionHashCode<T>(IEqualityComparer<T> comparer, IEnumerable<T> items)
		{
			if (items == null)
			{
				return 0;
			}

			unchecked
			{
				int hash = HashSeed;
				foreach (var item in items)
				{
					hash += SafeGetHashCode(comparer, item);
				}

				return hash;
			}
		}
	}
}
