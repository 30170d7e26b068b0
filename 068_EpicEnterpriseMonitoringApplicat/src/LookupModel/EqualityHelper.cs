namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    using System;

    /// <summary>
    /// Case-insensitive comparisons and composite hash codes for the lookups; a null string counts
    /// as the empty string.
    /// </summary>
    public static class EqualityHelper
    {
        public static bool SafeCompareStringsForLookup(string first, string second)
        {
            return string.Equals(first ?? string.Empty, second ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }

        public static int GetCaseInsensitiveComposite(params object[] parts)
        {
            unchecked
            {
                int hash = 17;
                foreach (var part in parts)
                {
                    var text = part as string;
                    int partHash = part == null ? 0
                        : text != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(text)
                        : part.GetHashCode();
                    hash = hash * 31 + partHash;
                }
                return hash;
            }
        }
    }
}
