using System;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// Range over raw integer major versions; the default instance covers every int.
    /// </summary>
    [Serializable]
    public class NonEpicMajorVersionRange : IMajorVersionRange
    {
        /// <summary>
        /// NonEpicMajorVersionRange representing all versions.
        /// </summary>
        public static readonly NonEpicMajorVersionRange AllVersions = new NonEpicMajorVersionRange();

        /// <summary>
        /// Get a NonEpicMajorVersionRange with the given lower bound and no upper bound.
        /// </summary>
        /// <param name="majorVersion">Inclusive lower bound.</param>
        /// <returns>NonEpicMajorVersionRange starting at majorVersion with no upper bound.</returns>
        public static NonEpicMajorVersionRange GetRangeWithLowerBound(int majorVersion)
        {
            // Only non-negative lower bounds are accepted; the upper bound is left at
            // int.MaxValue, so the range is open.
            if (majorVersion < 0)
                throw new ArgumentOutOfRangeException(nameof(majorVersion));
            return new NonEpicMajorVersionRange(majorVersion, int.MaxValue);
        }

        private NonEpicMajorVersionRange() : this(int.MinValue, int.MaxValue) { }

        private NonEpicMajorVersionRange(int minVersion, int maxVersion)
        {
            this.LowerBound = minVersion;
            this.UpperBound = maxVersion;
        }

        // Inclusive lower bound
        public int LowerBound { get; }

        // Inclusive upper bound
        public int UpperBound { get; }

        bool IMajorVersionRange.Contains(Version version)
        {
            // Only the major component counts; a null version throws NullReferenceException.
            var majorVersion = version.Major;
            return this.LowerBound <= majorVersion && this.UpperBound >= majorVersion;
        }
    }
}
