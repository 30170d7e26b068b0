/*
 * Maps a number to a .NET Framework display name. The table is listed from the highest key to the
 * lowest, and the first key that the number reaches supplies the name.
 */
using System.Collections.Generic;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// This class provides .NET version display names given a particular release key.
    /// </summary>
    /// <seealso cref="IVersionDisplayNameProvider{T}" />
    internal class NetFrameworkDisplayNameProvider : IVersionDisplayNameProvider<long>
    {
        internal static Dictionary<long, string> GetDescendingVersionMap()
        {
            return new Dictionary<long, string>
            {
                {528040, "4.8 or later"},
                {461808, "4.7.2"},
                {461308, "4.7.1"},
                {460798, "4.7"},
                {394802, "4.6.2"},
                {394254, "4.6.1"},
                {393295, "4.6"},
                {379893, "4.5.2"},
                {378675, "4.5.1"},
                {378389, "4.5"}
            };
        }

        public string GetDisplayName(long version)
        {
            foreach (var kvp in _descendingVersionMap)
            {
                // Example: 461900 is below 528040 but not below 461808, which gives "Microsoft
                // .NET Framework 4.7.2". Any number under 378389 gives an empty string.
                if (version >= kvp.Key)
                {
                    return $"Microsoft .NET Framework {kvp.Value}";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Each instance builds its own copy of the table.
        /// </summary>
        private readonly IReadOnlyDictionary<long, string> _descendingVersionMap = GetDescendingVersionMap();
    }
}
