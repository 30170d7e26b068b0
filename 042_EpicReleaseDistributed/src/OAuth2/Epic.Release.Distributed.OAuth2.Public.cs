using System;
using System.Runtime.Serialization;
using Epic.Release.Distributed.RunContext.Settings;

namespace Epic.Release.Distributed.OAuth2
{
    /// <summary>
    /// Represents the payload that is provided in an access request to retrieve a new access token.
    /// </summary>
    /// <remarks>
    /// Be aware of where you are using it. When an agent is requesting access to ECSM, this class
    /// is designed to contain a challenge to ECSM and the client's identification data. Do not
    /// use in a desire or attempt to convey an access token to the agent, or proxied software.
    /// </remarks>
    public class AccessRequestTokenData
    {
        /// <summary>
        /// Represents the challenge that ECSM must solve for authentication. This must
        /// first be decrypted before parsed into a GUID string and checked against the
        /// GUID that ECSM generated.
        /// </summary>
        public byte[] Challenge { get; set; }

        /// <summary>
        /// The client encrypts its <see cref="DataCryptor.IV"/> once more with ECSMs
        /// public key to ensure that it remains private. ECSM must decrypt this data
        /// using its own private key before proceeding with authentication.
        /// </summary>
        public byte[] EncryptedIV { get; set; }

        /// <summary>
        /// The GUID of the client to authenticate. If this GUID is not registered with ECSM,
        /// then ECSM should verify that it's FQDN hostname matches the provided <see cref="ClientHostname"/>
        /// and that it has a valid client registration as well.
        /// </summary>
        public Guid ClientGuid { get; set; }

        /// <summary>
        /// The released version number of the client's agent. This can be every-so-often
        /// updated, for example when a new host image is created, but should rarely change.
        /// </summary>
        public System.Version ClientVersion { get; set; }

        /// <summary>
        /// The FQDN hostname of the client. This is updated as-often as needed. Notably,
        /// this is used only for informational purposes during authentication, and as a
        /// fallback in case the client GUID is not used by clients (perhaps if the client
        /// is a docker container).
        /// </summary>
        public string ClientHostname { get; set; }

        /// <summary>
        /// The source revision that this release was built from. May be useful for
        /// analytics when correlated with ECSM logs.
        /// </summary>
        public string SourceRevision { get; set; }

        /// <summary>
        /// The settings data for ECSM that defines what version of EBuilds the client
        /// is in the build folder. If there is a mismatch, the client will be revoked
        /// and forced to re-register.
        /// </summary>
        public ImageInfo ImageInfo { get; set; }
    }

    /// <summary>
    /// Represents the payload that comes back from ECSM in response to an authentication
    /// request. If the request succeeds, it contains a <seealso cref="AccessToken"/> in
    /// the form of a composed token run through the JSON Web Encryption algorithm as well
    /// as some metadata that is helpful for re-authentication or reporting back to ECSM.
    /// </summary>
    public class AccessResponseTokenData
    {
        /// <summary>
        /// The image info that was used for comparison against the ECSM version.
        /// May be used by ECSM to determine whether a client should be revoked.
        /// </summary>
        public ImageInfo ImageInfo { get; set; }
        
        /// <summary>
        /// The access token. This does not include the 'Bearer' type header, and should
        /// not be used alone.
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// The client auth token type, to be included in the header for transmission
        /// after authentication has gone through and it has received its access token.
        /// </summary>
        public const string ClientAuthTokenType = "ClientAuth";

        /// <summary>
        /// The client authentication token type.
        /// </summary>
        public string TokenType => ClientAuthTokenType;

        /// <summary>
        /// The decrypted challenge GUID from the original ECSM packet.
        /// </summary>
        public byte[] Challenge { get; set; }

        /// <summary>
        /// Re-used from the previous authentication request made by the client,
        /// containing the same GUID to easily correlate them.
        /// </summary>
        public Guid MachineGuid { get; set; }

        /// <summary>
        /// The ECSM may choose to set a delay before the next request is sent by the client.
        /// This is set server-side in the ECSM configuration, not the client.
        /// </summary>
        public TimeSpan RequestDelay { get; set; }
    }

    /// <summary>
    /// Represents an access token returned from an authentication API in authentication
    /// service. This Access Token is retrieved by internally handling the client request
    /// for reaching out to the authentication service to verify their identity. Once their
    /// credentials are verified, an access token is returned.
    /// </summary>
    [DataContract]
    public class AccessToken
    {
        /// <summary>
        /// An empty access token that holds neither a key nor data.
        /// </summary>
        public static readonly AccessToken Empty = new AccessToken
        {
            Key = null,
            Data = null
        };

        /// <summary>
        /// Constructor.
        /// </summary>
        public AccessToken()
        {
        }

        /// <summary>
        /// Both setters are private, so outside this class this internal constructor is the only
        /// way to build a token that holds a key and data. The public constructor leaves both null,
        /// the same contents as Empty. DataContractSerializer runs no constructor when it
        /// deserializes; it fills Key and Data straight from the members marked DataMember, even
        /// with private setters.
        /// </summary>
        internal AccessToken(byte[] key, byte[] data)
        {
            // The arrays are stored by reference, not copied. Later changes to the caller's arrays
            // show through this token, and the getters hand out these same arrays.
            Key = key;
            // Null is accepted for either argument. That gives a token with the same contents as
            // Empty but a different instance, so an empty token must be found by checking
            // contents, not by reference comparison with Empty.
            Data = data;
        }

        /// <summary>
        /// The key part of the AccessToken.
        /// </summary>
        [DataMember]
        public byte[] Key { get; private set; }

        /// <summary>
        /// The data part of the AccessToken.
        /// </summary>
        [DataMember]
        public byte[] Data { get; private set; }
    }
}
