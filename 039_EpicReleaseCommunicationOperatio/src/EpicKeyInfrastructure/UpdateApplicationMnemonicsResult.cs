using System;

namespace Epic.Release.Communication.OperationalDatabase.EpicKeyInfrastructure
{
    /// <summary>
    /// Information about the result of update mnemonics operation on the environment.
    /// </summary>
    public class UpdateApplicationMnemonicsResult
    {
        /// <summary>
        /// Operation is considered succeed if the usage of those keys is disabled/revoked in
        /// device registry.
        /// If the revocation of one key fails, the Operation is considered fail.
        /// </summary>
        public bool Succeed { get; set; }

        /// <summary>
        /// Operation returned error message
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// GUID (without braces).
        /// </summary>
        public Guid Guid { get; set; }
    }
}
