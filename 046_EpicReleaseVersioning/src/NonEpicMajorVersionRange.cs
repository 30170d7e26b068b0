using System;
using System.Linq;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// A major version range with no constraints on it - behaves like Int.Min-Int.Max.
    /// </summary>
    [Serializable]
    public class NonEpicMajorVersionRange : IMajorVersionRange
    {
        /// <summary>
        /// A major version range with no constraints on it - behaves like Int.Min-Int.Max.
        /// </summary>
        public static readonly NonEpicMajorVersionRange AllVersions = new NonEpicMajorVersionRange();
        /// <summary>
        /// The integer extremes stand for "no bound". Because the check in Contains is inclusive,
        /// every major version falls inside.
        /// </summary>
        private NonEpicMajorVersionRange():this(int.MinValue, int.MaxValue)
        {
            
        }

        /// <summary>
        /// This is private, so ranges come only from AllVersions and the two factories; the order
        /// of the bounds is not checked here.
        /// </summary>
        private NonEpicMajorVersionRange(int minVersion, int maxVersion)
        {
            LowerBound = minVersion;
            UpperBound = maxVersion;
        }

        /// <summary>
        /// Gets a range of versions with no upper bound, starting at the given <paramref name="lowerBoundMajorVersion"/>.
        /// </summary>
        /// <param name="lowerBoundMajorVersion">Lower bound major version</param>
        /// <returns>The newly-constructed range</returns>
        public static NonEpicMajorVersionRange GetRangeWithLowerBound(int lowerBoundMajorVersion)
        {
            // Zero is allowed and negatives are rejected; for example, 5 gives a range from 5 up
            // to int.MaxValue.
            if (lowerBoundMajorVersion < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(lowerBoundMajorVersion));
            }
            return new NonEpicMajorVersionRange(lowerBoundMajorVersion, int.MaxValue);
        }

        /// <summary>
        /// Gets a range of versions with no lowr bound, ending at the given <paramref name="upperBoundMajorVersion"/>.
        /// </summary>
        /// <param name="upperBoundMajorVersion">Upper bound major version</param>
        /// <returns>The newly-constructed range</returns>
        public static NonEpicMajorVersionRange GetRangeWithUpperBound(int upperBoundMajorVersion)
        {
            if (upperBoundMajorVersion < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(upperBoundMajorVersion));
            }
            // For example, 3 contains every major up to and including 3.
            return new NonEpicMajorVersionRange(int.MinValue, upperBoundMajorVersion);
        }

        public int LowerBound { get; }
        public int UpperBound { get; }

        /// <summary>
        /// Both ends are inclusive. Passing a null version throws NullReferenceException.
        /// </summary>
        bool IMajorVersionRange.Contains(Version version)
        {
            int major = version.Major;
            return LowerBound <= major && major <= UpperBound;
        }
    }
}
