/*
 * Holds a display id and an optional XpgId for a release authorization, with voided and complete
 * flags in the status subclass, and provides an equality comparer for the identifier pair.
 */
using System.Collections.Generic;
using Epic.Release.Data;

namespace Epic.Release.Versioning
{
    public class ReleaseAuthorizationIdentifiers:IReleaseAuthorizationIdentifiers
    {
        public int DisplayId
        {
            get; set;
        }

        public int? XpgId
        {
            get; set;
        }
    }

    public class ReleaseAuthorizationIdEqualityComparer : EqualityComparer<IReleaseAuthorizationIdentifiers>
    {
        /// <summary>
        /// Each access returns a new comparer instance.
        /// </summary>
        public static ReleaseAuthorizationIdEqualityComparer Default { get { return new ReleaseAuthorizationIdEqualityComparer(); } }
        public override bool Equals(IReleaseAuthorizationIdentifiers x, IReleaseAuthorizationIdentifiers y)
        {
            bool shortCircuitComparison;
            if (EqualityHelper.AreReferenceEqualOrNull(x, y, out shortCircuitComparison))
            {
                return shortCircuitComparison;
            }

            // XpgIds decide the result only when both are set and differ. If either is null,
            // DisplayId alone decides, so (5, null) equals (5, 9).
            if ((x.XpgId != y.XpgId) && (x.XpgId.HasValue && y.XpgId.HasValue))
            {
                return false;
            }

            return x.DisplayId == y.DisplayId;
        }

        public override int GetHashCode(IReleaseAuthorizationIdentifiers obj)
        {
            // A null obj hashes from zeros in both positions.
            return EqualityHelper.CompositeHashCode(obj?.XpgId.GetHashCode() ?? 0, obj?.DisplayId.GetHashCode() ?? 0);
        }
    }

    public class ReleaseAuthorizationStatus:ReleaseAuthorizationIdentifiers, IReleaseAuthorizationStatus
    {
        public bool IsVoided { get; set; }
        public bool IsComplete { get; set; }
    }
}
