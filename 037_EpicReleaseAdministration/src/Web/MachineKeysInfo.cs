/*
 * Holds four machine key strings and compares them by value. Equals needs the exact same runtime
 * type and checks every field with the culture-invariant, case-sensitive comparer. GetHashCode
 * combines null-safe hashes of those same four fields.
 */
using System;

using Epic.Release.Data;

namespace Epic.Release.Administration.Web
{
    public class MachineKeysInfo
    {
        public string DecryptionMethod { get; set; }
        public string DecryptionKey { get; set; }
        public string ValidationMethod { get; set; }
        public string ValidationKey { get; set; }

        public override bool Equals(object other)
        {
            // Comparing GetType instead of using "is" means a subclass instance never equals a
            // base instance, which keeps Equals symmetric.
            if (other == null || GetType() != other.GetType())
            {
                return false;
            }

            var info = (MachineKeysInfo) other;

            // All four fields must match; when both sides of a field are null, that field counts
            // as equal.
            return StringComparer.InvariantCulture.Equals(DecryptionMethod, info.DecryptionMethod)
                   && StringComparer.InvariantCulture.Equals(DecryptionKey, info.DecryptionKey)
                   && StringComparer.InvariantCulture.Equals(ValidationMethod, info.ValidationMethod)
                   && StringComparer.InvariantCulture.Equals(ValidationKey, info.ValidationKey);
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(DecryptionMethod),
                EqualityHelper.SafeGetHashCode(DecryptionKey),
                EqualityHelper.SafeGetHashCode(ValidationMethod),
                EqualityHelper.SafeGetHashCode(ValidationKey));
        }
    }
}
