using Epic.Release.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// Inclusive range over MajorVersion ordered by VersionHelper.OrderedVersions; None on one side
    /// means no bound on that side.
    /// </summary>
    [Serializable]
    public class MajorVersionRange : IEquatable<MajorVersionRange>, IComparable<MajorVersionRange>, IMajorVersionRange
    {
        /// <summary>
        /// MajorVersionRange representing all versions.
        /// </summary>
        public static readonly MajorVersionRange AllVersions = new MajorVersionRange();

        /// <summary>
        /// Partition a list of versions into a set of contiguous ranges.
        /// </summary>
        /// <param name="versions">List of versions.</param>
        /// <returns>A list of MajorVersionRanges that, when combined, represent the given set.</returns>
        public static IEnumerable<MajorVersionRange> Partition(IEnumerable<MajorVersion> versions)
        {
            if (versions == null)
            {
                throw new ArgumentNullException("versions");
            }

            var retval = new List<MajorVersionRange>();
            MajorVersionRange current = null;

            // Enumerate all unique versions in order.
            foreach (MajorVersion version in versions.Distinct().OrderBy(VersionHelper.GetSortKey))
            {
                // Runs after Distinct and sort, so a None or undefined value throws partway
                // through and no ranges are returned.
                VersionHelper.ThrowIfUndefinedOrNone(version, "MajorVersion");
                if (current == null)
                {
                    current = new MajorVersionRange(version);
                    continue;
                }

                // If we're adding the version right after the current max, expand range, otherwise create a new range starting with the new version.
                if (VersionHelper.OrderedVersions.IndexOf(current._upperBound) + 1 == VersionHelper.OrderedVersions.IndexOf(version))
                {
                    current = new MajorVersionRange(current._lowerBound, version);
                }
                else
                {
                    retval.Add(current);
                    current = new MajorVersionRange(version);
                }
            }

            // If we have a current range, collect it.
            if (current != null)
            {
                retval.Add(current);
            }

            return retval;
        }

        /// <summary>
        /// Get a MajorVersionRange with the given inclusive lower bound and no upper bound.
        /// </summary>
        /// <param name="lowerBound">Inclusive lower bound.</param>
        /// <returns>MajorVersionRange starting at lowerBound with no upper bound.</returns>
        public static MajorVersionRange GetRangeWithLowerBound(MajorVersion lowerBound)
        {
            VersionHelper.ThrowIfUndefinedOrNone(lowerBound, "lowerBound");
            // Uses the private constructor and property setters, skipping the public constructor's
            // check that rejects None.
            return new MajorVersionRange()
            {
                LowerBound = lowerBound,
                UpperBound = MajorVersion.None
            };
        }

        /// <summary>
        /// Get a MajorVersionRange with the given inclusive upper bound and no lower bound.
        /// </summary>
        /// <param name="upperBound">Inclusive upper bound.</param>
        /// <returns>MajorVersionRange ending at upperBound with no lower bound.</returns>
        public static MajorVersionRange GetRangeWithUpperBound(MajorVersion upperBound)
        {
            VersionHelper.ThrowIfUndefinedOrNone(upperBound, "upperBound");
            return new MajorVersionRange()
            {
                LowerBound = MajorVersion.None,
                UpperBound = upperBound
            };
        }

        public MajorVersionRange(MajorVersion majorVersion)
            : this(majorVersion, majorVersion)
        {
        }

        public MajorVersionRange(MajorVersion lowerBound, MajorVersion upperBound)
        {
            VersionHelper.ThrowIfUndefinedOrNone(lowerBound, "lowerBound");
            VersionHelper.ThrowIfUndefinedOrNone(upperBound, "upperBound");
            this.LowerBound = lowerBound;
            this.UpperBound = upperBound;
            // Compares positions set by the bound setters, not enum values, since enum order may
            // differ from release order.
            if (this._lowerBoundIndex > this._upperBoundIndex)
            {
                throw new ArgumentException("The lower bound must be less than or equal to the upper bound.");
            }
        }

        private MajorVersionRange()
        {
            this.LowerBound = MajorVersion.None;
            this.UpperBound = MajorVersion.None;
        }

        // Inclusive lower bound
        public MajorVersion LowerBound
        {
            get
            {
                return this._lowerBound;
            }
            private set
            {
                this._lowerBound = value;
                // None maps to int.MinValue (and int.MaxValue for the upper bound) so an open side
                // passes every index comparison.
                this._lowerBoundIndex = this._lowerBound == MajorVersion.None ? int.MinValue : VersionHelper.OrderedVersions.IndexOf(this._lowerBound);
            }
        }

        // Inclusive upper bound
        public MajorVersion UpperBound
        {
            get
            {
                return this._upperBound;
            }
            private set
            {
                this._upperBound = value;
                this._upperBoundIndex = this._upperBound == MajorVersion.None ? int.MaxValue : VersionHelper.OrderedVersions.IndexOf(this._upperBound);
            }
        }

        /// <summary>
        /// Determines if the given version falls within this range
        /// </summary>
        /// <param name="majorVersion">Version to evaluate.</param>
        /// <returns>
        /// True if majorVersion falls within this range, false otherwise.
        /// An exception is thrown if majorVersion is not a valid version (e.g. None or Undefined).
        /// </returns>
        public bool Contains(MajorVersion majorVersion)
        {
            VersionHelper.ThrowIfUndefinedOrNone(majorVersion, "majorVersion");
            var majorVersionIndex = VersionHelper.OrderedVersions.IndexOf(majorVersion);
            // Index bounds must be current; they are recomputed only in the property setters.
            return this._lowerBoundIndex <= majorVersionIndex && this._upperBoundIndex >= majorVersionIndex;
        }

        int IMajorVersionRange.LowerBound
        {
            get
            {
                // Exposes the raw enum value, so an open side reads as the value of None.
                return (int)this.LowerBound;
            }
        }

        int IMajorVersionRange.UpperBound
        {
            get
            {
                return (int)this.UpperBound;
            }
        }

        bool IMajorVersionRange.Contains(Version version)
        {
            var majorVersion = VersionHelper.GetMajorVersion(version);
            return this.Contains(majorVersion);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as MajorVersionRange);
        }

        public bool Equals(MajorVersionRange other)
        {
            bool shortCircuitComparison;

            if (EqualityHelper.AreReferenceEqualOrNull(this, other, out shortCircuitComparison))
            {
                return shortCircuitComparison;
            }

            // Equality uses the bounds; their indexes follow from them.
            return this._lowerBound == other._lowerBound &&
                this._upperBound == other._upperBound;
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                this._lowerBound.GetHashCode(),
                this._upperBound.GetHashCode());
        }

        public int CompareTo(MajorVersionRange other)
        {
            return Compare(this, other);
        }

        public override string ToString()
        {
            if (this._lowerBound == this._upperBound)
            {
                return this._lowerBound.ToString();
            }
            return string.Format("{0}-{1}", this._lowerBound, this._upperBound);
        }

        public static bool operator ==(MajorVersionRange left, MajorVersionRange right)
        {
            return object.Equals(left, right);
        }

        public static bool operator !=(MajorVersionRange left, MajorVersionRange right)
        {
            return !object.Equals(left, right);
        }

        public static int Compare(MajorVersionRange left, MajorVersionRange right)
        {
            bool shortCircuitComparison;
            if (EqualityHelper.AreReferenceEqualOrNull(left, right, out shortCircuitComparison))
            {
                if (shortCircuitComparison)
                {
                    return 0;
                }
                if (EqualityHelper.IsReferenceNull(left))
                {
                    return -1;
                }
                return 1;
            }
            // Ranges sort by lower bound, then upper; open bounds sort at the ends because of the
            // sentinel indexes.
            var comparison = left._lowerBoundIndex.CompareTo(right._lowerBoundIndex);
            if (comparison != 0)
            {
                return comparison;
            }
            comparison = left._upperBoundIndex.CompareTo(right._upperBoundIndex);
            return comparison;
        }
        private MajorVersion _lowerBound;
        private MajorVersion _upperBound;
        private int _lowerBoundIndex;
        private int _upperBoundIndex;
    }
}
