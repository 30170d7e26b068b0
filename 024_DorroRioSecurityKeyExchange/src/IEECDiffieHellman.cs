namespace DorroRio.Security.KeyExchange
{
    /// <summary>
    /// Keys and secrets cross this interface as base64 strings. GetSecretKey behaves like
    /// GetSecretKeyWithExisting with an empty existingKey. Curve is the integer value of an
    /// ECDHCurve member.
    /// </summary>
    public interface IEECDiffieHellman
    {
        /// <summary>
        /// This method is used to return the negotiated secret formatted in
        /// base64 encoding. It takes a public key in the form of base64
        /// encoding returned from a client
        /// </summary>
        /// <param name="pubKey"></param>
        /// <param name="existingKey"></param>
        /// <returns></returns>
        string GetSecretKeyWithExisting(string pubKey, string existingKey);

        /// <summary>
        /// This method is used to return the negotiated secret formatted in
        /// base64 encoding. It takes a public key in the form of base64 
        /// encoding returned from a client
        /// </summary>
        /// <param name="pubKey"></param>
        /// <returns></returns>
        string GetSecretKey(string pubKey);

        /// <summary>
        /// Returns the public key as base64 encoding
        /// </summary>
        string PublicKey { get; }

        /// <summary>
        /// Returns the curve enum for the calculation - ECDHCurve in this implementation
        /// </summary>
        int Curve { get; }
    }
}
