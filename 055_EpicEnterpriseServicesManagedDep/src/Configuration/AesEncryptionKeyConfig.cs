using System;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Represents an encryption key for configurations.
    /// </summary>
    [Serializable]
    public class AesEncryptionKeyConfig
    {
        /// <summary>
        /// The  encryption key
        /// </summary>
        [SensitiveConfigurationData]
        public string AesEncryptionKey { get; set; }

        /// <summary>
        /// Compares for value equality.
        /// </summary>
        /// <param name="obj">The right hand side of the equality operator.</param>
        /// <returns><c>true</c> if the encryption key is the same.</returns>
        public override bool Equals(object obj)
        {
            var otherConfig = obj as AesEncryptionKeyConfig;
            if (otherConfig == null)
            {
                return false;
            }

            // Ordinal comparison, so keys that differ only by letter case are treated as different
            // keys.
            return EqualityHelper.AreStringsEqual(StringComparer.Ordinal, AesEncryptionKey, otherConfig.AesEncryptionKey, false);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
        public override int GetHashCode()
        {
            // The hash uses the same ordinal comparer as Equals, so two configs that compare equal
            // always hash alike.
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, AesEncryptionKey));
        }
    }
}
