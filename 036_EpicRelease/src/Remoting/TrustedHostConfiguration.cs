using Epic.Release.Security;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Text.RegularExpressions;

namespace Epic.Release.Remoting
{
	/// <summary>
	/// Helper to manage the permitted connections from the current assembly.
	/// </summary>
	public static class TrustedHostConfiguration
	{
		/// <summary>
		/// Add the selected domains to the trusted hosts.
		/// </summary>
		public static void Add(params string[] entries)
		{
			// GetThrowOnGpo throws when group policy sets the list, so a policy-managed value is
			// never read, merged and written back.
			var constraints = GetThrowOnGpo();

			// The set uses OrdinalIgnoreCase, so an entry that differs only in case from an
			// existing one is not added twice.
			constraints.UnionWith(entries);

			SmartSet(constraints);
		}

		/// <summary>
		/// Remove the domains entries from the trusted hosts.
		/// </summary>
		public static void Remove(params string[] entries)
		{
			var constraints = GetThrowOnGpo();

			// Removal uses the same case-insensitive comparer. An entry that is not present is
			// ignored.
			constraints.ExceptWith(entries);

			SmartSet(constraints);
		}

		/// <summary>
		/// Clear the special entries.
		/// </summary>
		public static void Clear()
		{
			// Called only for its group policy check; the returned entries are discarded.
			GetThrowOnGpo();
			// A null set makes TruncateEntries return an empty string, so the list is written as
			// empty.
			SmartSet(null);
		}

		/// <summary>
		/// Determines if the TrustedHost setting is set by GPO.
		/// </summary>
		public static bool IsGroupPolicySet()
		{
			bool gpo;
			GetCheckGpo(out gpo); // don't throw
			return gpo;
		}

		/// <summary>
		/// Set the new trusted hosts to the PowerShell WSMan provider.
		/// </summary>
		/// <param name="list"></param>
		private static void Set(string list)
		{
			// Writing the WSMan item needs elevation, so this throws before any PowerShell
			// pipeline is created.
			PrincipalHelper.ThrowIfNotElevated();

			// Set-Item WSMan:\localhost\Client\TrustedHosts "*" -Force
			using (PowerShell ps = PowerShell.Create())
			{
				ps.AddCommand("Set-Item");
				ps.AddArgument($"WSMan:\\localhost\\Client\\TrustedHosts");
				ps.AddArgument(list);
				// Force suppresses the Set-Item confirmation prompt, which would otherwise stall a
				// non-interactive run.
				ps.AddParameter("Force");

				ps.Invoke();
			}
		}

		/// <summary>
		/// Get the value of the WSMan item
		/// </summary>
		/// <param name="gpo">True if GPO is being used</param>
		/// <returns></returns>
		private static string Get(out bool gpo)
		{
			gpo = false;

			using (PowerShell ps = PowerShell.Create())
			{
				ps.AddCommand("Get-Item");
				ps.AddArgument($"WSMan:\\localhost\\Client\\TrustedHosts");

				Collection<PSObject> results = ps.Invoke();
				if (results.Count > 0 && results[0] != null)
				{
					// Only a SourceOfValue of exactly "GPO" (case-sensitive) counts as policy. A
					// missing or non-string value leaves gpo false.
					if (results[0].Properties["SourceOfValue"] != null && (((results[0].Properties["SourceOfValue"].Value as string) ?? string.Empty) == "GPO"))
					{
						gpo = true;
					}

					if (results[0].Properties["Value"] != null)
					{
						return results[0].Properties["Value"].Value as string;
					}
				}
			}


			// No result, or no Value property, yields an empty string, which callers treat as an
			// empty list.
			return string.Empty;
		}

		/// <summary>
		/// Gets the entries from the trusted hosts.
		/// </summary>
		/// <param name="gpo">True to determine if the GPO is being used.</param>
		/// <returns>A list of currently known entries.</returns>
		private static HashSet<string> GetCheckGpo(out bool gpo)
		{
			var list = Get(out gpo);
			if (!string.IsNullOrEmpty(list))
			{
				// Empty segments are dropped, so "a,,b" gives {a, b}. Whitespace around names is
				// kept as part of the entry.
				return new HashSet<string>(list.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
			}

			return new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Gets the entries from the trusted hosts.
		/// </summary>
		/// <returns>A list of currently known entries.</returns>
		private static HashSet<string> GetThrowOnGpo()
		{
			bool gpo;
			var entries = GetCheckGpo(out gpo);

			if (gpo)
			{
				throw Knowledgebase.SetTrustedHostsGPO();
			}

			return entries;
		}

		/// <summary>
		/// Constraints the trusted hosts to the trusted hosts limit by removing duplicates and inlining domains.
		/// </summary>
		/// <param name="entries">Entries to constraint</param>
		/// <returns>The constrained list</returns>
		private static string TruncateEntries(HashSet<string> entries)
		{
			if (entries == null)
			{
				return string.Empty;
			}

			// The joined, comma-separated string must end up shorter than this. A length of
			// exactly 900 still triggers merging.
			const int TrustedHostsLimit = 900;

			var constraints = new HashSet<string>(entries, StringComparer.OrdinalIgnoreCase);
			// Null or empty entries would add empty segments to the joined string.
			constraints.RemoveWhere(entry => string.IsNullOrEmpty(entry));

			// attempt to remove entries that would be duped by the wildcard.
			foreach (var entry in entries)
			{
				// Iterates the original set while removing from the copy, so the enumerated set is
				// never modified. For example, "*.corp.local" removes "web.corp.local" but keeps
				// itself.
				if (entry.Contains('*'))
				{
					// edge case, remove what we can that collides with a wildcard entry.
					constraints.RemoveWhere(str => (entry != str) && Regex.IsMatch(str, $"^{Regex.Escape(entry).Replace(@"\*", ".*")}$"));
				}
			}

			// are we over the limit
			string entry_string = string.Join(",", constraints);
			while (entry_string.Length >= TrustedHostsLimit)
			{
				// remove from the top. long operation
				var domainTally = new Dictionary<int, Dictionary<string, int>>();

				foreach (var entry in constraints)
				{
					// Tallies domain suffixes. "web.corp.local" counts "local" at weight 1 and
					// "corp.local" at weight 2. The leftmost label is never counted, so a full
					// host name is never a candidate.
					var levels = entry.Split('.');
					string domainEntry = null;

					// iterate from right most to left most
					for (int i = levels.Length - 1, weight = 0; i > 0; i--)
					{
						weight++;

						if (!domainTally.TryGetValue(weight, out var levelEntries))
						{
							domainTally[weight] = new Dictionary<string, int>();
						}

						if (weight == 1)
						{
							domainEntry = levels[i];
						}
						else
						{
							domainEntry = levels[i] + "." + domainEntry;
						}

						if (!(domainTally[weight].TryGetValue(domainEntry, out var tallyEntry)))
						{
							domainTally[weight].Add(domainEntry, 1);
						}
						else
						{
							domainTally[weight][domainEntry]++;
						}
					}
				}

				// Weights run 1..N without gaps, so Count is the deepest weight. Deeper suffixes
				// are tried first, giving the narrowest wildcard. If no suffix is shared by two
				// entries, an exception is thrown.
				bool changed = false;

				// iterate from longest domain to shortest domain
				for (int length = domainTally.Count; length > 0; length--)
				{
					// Starting at 1 means a suffix must occur in at least two entries to be
					// chosen. On a tie, the first one seen wins.
					int mostOccurrences = 1;
					string candidate = null;

					// get most common domain entry
					foreach (var item in domainTally[length])
					{
						if (item.Value > mostOccurrences)
						{
							mostOccurrences = item.Value;
							candidate = item.Key;
						}
					}

					// if we found one longer string than 1, then inline
					if (!string.IsNullOrWhiteSpace(candidate))
					{
						// For example, "corp.local" becomes "*.corp.local". This also absorbs
						// existing wildcard entries under that suffix.
						candidate = "*." + candidate;

						// remove all strings that matched the inline'ed chosen candidate
						constraints.RemoveWhere(str => Regex.IsMatch(str, $"^{Regex.Escape(candidate).Replace(@"\*", ".*")}$"));

						// add in the candidate
						constraints.Add(candidate);

						// since something changed, let's try you again. Breaks out to the for loop which attemps to regenerate the entire tally.
						changed = true;

						// Leaves the weight loop so that the while loop rebuilds the tally from
						// the changed set.
						break;
					}
				}

				// no matches anymore, everything is mismatched domains
				if (!changed)
				{
					// no shorter form can be built, so the list is not written.
					throw new InvalidOperationException("The trusted hosts list exceeds the length limit and cannot be shortened.");
				}

				entry_string = string.Join(",", constraints);
			}

			return entry_string;
		}

		/// <summary>
		/// Sets the trusted hosts to the provided values. Retruncating the value to meet the 900 + minimum value.
		/// </summary>
		/// <param name="entries">Entries to add</param>
		private static void SmartSet(HashSet<string> entries)
		{
			// Entries are merged before the write so the stored value stays under the length
			// limit.
			Set(TruncateEntries(entries));
		}
	}
}
