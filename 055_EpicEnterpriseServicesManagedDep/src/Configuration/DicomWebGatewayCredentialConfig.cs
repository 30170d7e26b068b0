using System;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Represents the credentials for the DicomWebGateway.
    /// </summary>
    [Serializable, SensitiveConfigurationData]
    public class DicomWebGatewayCredentialConfig
    {
        /// <summary>
        /// The  username key
        /// </summary>
        [SensitiveConfigurationData]
        public object UserName { get; set; }

        /// <summary>
        /// The  password key
        /// </summary>
        [SensitiveConfigurationData]
        public object Password { get; set; }

        /// <summary>
        /// Compares for value equality.
        /// </summary>
        /// <param name="obj">The right hand side of the equality operator.</param>
        /// <returns><c>true</c> if the credentials are the same.</returns>
        public override bool Equals(object obj)
        {
            // Both members are typed object, so static Equals defers to the runtime type's Equals.
            // Two nulls are equal, and strings compare by value.
            var otherConfig = obj as DicomWebGatewayCredentialConfig;
            return otherConfig != null && Equals(UserName, otherConfig.UserName) && Equals(Password, otherConfig.Password);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
        public override int GetHashCode()
        {
            // Each member is hashed on its runtime type, mirroring Equals.
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(UserName), EqualityHelper.SafeGetHashCode(Password));
        }
    }
}
