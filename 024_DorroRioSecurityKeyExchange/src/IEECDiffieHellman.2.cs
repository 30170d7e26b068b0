namespace DorroRio.Security.KeyExchange
{
    /// <summary>
    /// Keys and secrets cross this interface as Base64 strings. PublicKey carries a leading 0x04
    /// byte before the point coordinates.
    /// </summary>
    public interface IEECDiffieHellman
    {
        /// <summary>
        /// Returns the secret key based on provided public key
        /// </summary>
        string GetSecretKeyWithExisting(string pubKey, string existingKey);

        /// <summary>
        /// Returns the secret key based on provided public key
        /// </summary>
        string GetSecretKey(string pubKey);

        /// <summary>
        /// Returns the public key to be shared to other peer.
        /// </summary>
        string PublicKey { get; }

        /// <summary>
        /// Returns the curve in use by the encryption model.
        /// 0 = Nist384
        /// </summary>
        int Curve { get; }
    }
}
