using System;
using DorroRio.Printing.Deployment.Configuration;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// The Salt and iv settings for BCA encryption
    /// </summary>
    [Serializable, SensitiveConfigurationData]
    public class BCAEncryptionKeyConfig
    {
        /// <summary>
        /// The Password used to generate BCAEncryptionData
        /// </summary>
        [SensitiveConfigurationData]
        public string Encryption { get; set; }

        /// <summary>
        /// The Salt and iv settings for BCA encryption
        /// </summary>
        private EncryptionData _encryptionData;

        /// <summary>
        /// The Salt and iv settings for BCA encryption
        /// </summary>
        public EncryptionData EncryptionData
        {
            // Whenever Encryption is non-empty, every read regenerates the data from it and
            // overwrites any value stored through the setter.
            get
            {
                if (!string.IsNullOrEmpty(Encryption))
                {
                    _encryptionData = BcaEncryptionHelper.GenerateKey(Encryption);
                }
                // The stored value is returned unchanged only when Encryption is null or empty.
                return _encryptionData;
            }

            set
            {
                // This value survives only until the next read with a non-empty Encryption.
                _encryptionData = value;
            }
        }

        /// <summary>
        /// Compares for value equality.
        /// </summary>
        /// <param name="obj">The right hand side of the equality operator.</param>
        /// <returns><c>true</c> if the Encryption is the same.</returns>
        public override bool Equals(object obj)
        {
            var otherConfig = obj as BCAEncryptionKeyConfig;
            if (otherConfig == null)
            {
                return false;
            }

            // Two configs with no encryption data count as equal. Each read of EncryptionData here
            // may run key generation.
            if (EncryptionData == null)
                return otherConfig.EncryptionData == null;

            // The == operator means reference equality unless EncryptionData overloads it.
            return EncryptionData == otherConfig.EncryptionData;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
        public override int GetHashCode()
        {
            // Reading EncryptionData here also runs the key generation when Encryption is set.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, Encryption),
                EqualityHelper.SafeGetHashCode(EncryptionData));
        }
    }
}
