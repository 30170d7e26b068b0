using System;
using System.Runtime.Serialization;
using System.Text;

namespace DorroRio.Context.Host
{
    /// <summary>
    /// Handshake result from the server; the session key is held in Base64 form.
    /// </summary>
    [DataContract]
    [Serializable]
    public class HandshakeResponse
    {
        [DataMember]
        public string SessionKey
        {
            get
            {
                // Decodes EncryptionKey as ASCII, so non-ASCII key bytes do not round-trip.
                return string.IsNullOrEmpty(EncryptionKey) ? null : Encoding.ASCII.GetString(Convert.FromBase64String(EncryptionKey));
            }
            set
            {
                // Setting null or empty leaves the current EncryptionKey unchanged.
                if (string.IsNullOrEmpty(value) == false)
                {
                    EncryptionKey = Convert.ToBase64String(Encoding.ASCII.GetBytes(value));
                }
            }
        }

        /// <summary>
        /// The encoding key used to decode/decrypt samKey and encode/encrypt the userDefinedSecurityToken
        /// </summary>
        [DataMember]
        public string EncryptionKey { get; set; }

        /// <summary>
        /// The signing key used to sign/authenticate userDefinedSecurityToken (and the entire security message)
        /// </summary>
        [DataMember]
        public string SigningKey { get; set; }

        /// <summary>
        /// Handshake version chosen by the server.
        /// </summary>
        [DataMember]
        public int Version { get; set; }

        /// <summary>
        /// A string containing a human-readable message about the private key results. Used for debugging.
        /// </summary>
        [DataMember]
        public string VerificationMessage { get; set; }

        /// <summary>
        /// Set by the server if the ID is in the database. A false will tell the client
        /// to refresh the GUIDs cache and try again
        /// </summary>
        [DataMember]
        public bool IsKnownByDatabase { get; set; }

        /// <summary>
        /// The ServerVerificationId passed back on success.
        /// </summary>
        [DataMember]
        public string ServerVerificationId { get; set; }

        /// <summary>
        /// A string containing a human-readable message about the server verification results. Used for debugging.
        /// </summary>
        [DataMember]
        public string ServerVerificationMessage { get; set; }

        /// <summary>
        /// The Workstation Id the user will use (based on requested Workstation Id and privilege)
        /// </summary>
        [DataMember]
        public string WorkstationId { get; set; }

        /// <summary>
        /// A boolean that indicates whether the acting user can use override facial recognition
        /// </summary>
        [DataMember]
        public bool CanOverrideRecognition { get; set; }

        /// <summary>
        /// A boolean that indicates if hyperdrive subspace is enabled for the workstation
        /// </summary>
        [DataMember]
        public bool SubspaceEnabled { get; set; }

        /// <summary>
        /// The session info exchanged during the handshake as JSON
        /// </summary>
        [DataMember]
        public string SessionInfo { get; set; }
    }
}
