/*
 * Pairs a decryption method name with a validation method name and compares instances by those two
 * strings.
 */
using System;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment
{
    public class MachineKeysMethod
    {
        public MachineKeysMethod() { }
        public MachineKeysMethod(string decryptionMethod, string validationMethod)
        {
            DecryptionMethod = decryptionMethod;
            ValidationMethod = validationMethod;
        }

        public string DecryptionMethod { get; set; }
        public string ValidationMethod { get; set; }
        public override bool Equals(object other)
        {
            // The exact-type check means an instance of a derived class never equals a plain
            // instance, even with the same strings.
            if ((other == null) || GetType() != other.GetType())
            {
                return false;
            }

            // The invariant-culture comparer is case-sensitive, and treats two null values as
            // equal.
            var comparer = StringComparer.InvariantCulture;
            var otherMachineKeyMethod = (MachineKeysMethod)other;
            return comparer.Equals(DecryptionMethod, otherMachineKeyMethod.DecryptionMethod)
                && comparer.Equals(ValidationMethod, otherMachineKeyMethod.ValidationMethod);
        }

        public override int GetHashCode()
        {
            // Both properties go into the hash, matching the two fields Equals compares.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(DecryptionMethod),
                EqualityHelper.SafeGetHashCode(ValidationMethod));
        }
    }
}
