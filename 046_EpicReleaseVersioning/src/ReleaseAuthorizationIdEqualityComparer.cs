using System.Collections.Generic;
using Epic.Release.Data;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// An <see cref="EqualityComparer{T}"/> that considers xpg and display IDs in value equality.
    /// </summary>
    public class ReleaseAuthorizationIdEqualityComparer : EqualityComparer<IReleaseAuthorizationIdentifiers>
    {
        /// <summary>
        /// Gets the default equality comparer.
        /// </summary>
        public static ReleaseAuthorizationIdEqualityComparer Default => new ReleaseAuthorizationIdEqualityComparer();

        /// <inheritdoc/>
        public override bool Equals(IReleaseAuthorizationIdentifiers x, IReleaseAuthorizationIdentifiers y)
        {
            // This settles same-reference and null cases before x and y are dereferenced.
            if (EqualityHelper.AreReferenceEqualOrNull(x, y, out bool equal))
            {
                return equal;
            }
            // XPG IDs decide inequality only when both are set and differ. If either is null,
            // DisplayId alone decides, so {7, null} equals {7, 12}.
            if (x.XpgId != y.XpgId && x.XpgId.HasValue && y.XpgId.HasValue)
            {
                return false;
            }
            return x.DisplayId == y.DisplayId;
        }

        /// <inheritdoc/>
        public override int GetHashCode(IReleaseAuthorizationIdentifiers obj)
        {
            // DisplayId alone, since Equals lets a missing XpgId match any.
            return obj?.DisplayId.GetHashCode() ?? 0;
        }
    }
}
