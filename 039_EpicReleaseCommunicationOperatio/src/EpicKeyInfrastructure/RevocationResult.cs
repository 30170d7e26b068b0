using System;

namespace Epic.Release.Communication.OperationalDatabase.EpicKeyInfrastructure
{
    /// <summary>
    /// Information about the result of key revocation operation on the environment
    /// </summary>
    public class RevocationResult
    {
        /// <summary>
        /// Operation is considered succeed if the usage of those keys is disabled/revoked in
        /// device registry.
        /// If the revocation of one key fails, the Operation is considered fail.
        /// If the operation has no GUID is because this value is used for single GUID revocation operation, 
        /// in that case the revocation only succeds or fails.
        /// </summary>
        public bool Succeed { get; set; }

        /// <summary>
        /// Operation returned error message
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// GUID (without braces). This is an empty GUID value for single GUID revocation.
        /// </summary>
        public Guid Guid { get; set; }
    }
}
