/*
 * Data-contract wrapper for an impersonation credential that records whether one is required
 * separately from whether encrypted credential data is present.
 */
using System;
using System.Runtime.Serialization;
using Epic.Release.Security;

namespace Epic.Release.Distributed.ActionJobs
{
    [DataContract]
    public class JobCredential
    {
        public JobCredential()
        {
        }

        /// <summary>
        /// Supplying data marks the credential as required, while the parameterless constructor
        /// leaves IsRequired false and the data null.
        /// </summary>
        public JobCredential(AsymmetricHybridCipherData credentialData)
        {
            IsRequired = true;
            CredentialData = credentialData ?? throw new ArgumentNullException(nameof(credentialData));
        }

        [DataMember]
        public bool IsRequired { get; set; }

        /// <summary>
        /// Computed and not serialized: it is true once CredentialData is non-null.
        /// </summary>
        public bool IsSupplied => CredentialData != null;

        [DataMember]
        public AsymmetricHybridCipherData CredentialData { get; set; }
    }
}
