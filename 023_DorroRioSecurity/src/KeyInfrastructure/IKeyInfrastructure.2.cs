namespace DorroRio.Security.KeyInfrastructure 
{
    /// <summary>
    /// Interface IKeyInfrastructure
    /// </summary>
    public interface IKeyInfrastructure
    {
        /// <summary>
        /// Gets the distributed unique identifier.
        /// </summary>
        /// <value>The distributed unique identifier.</value>
        string DistributedGuid { get; }
        /// <summary>
        /// Gets the distributed private key.
        /// </summary>
        /// <returns>System.Byte[].</returns>
        byte[] GetDistributedPrivateKey();
        /// <summary>
        /// Gets the distributed public key.
        /// </summary>
        /// <returns>System.Byte[].</returns>
        byte[] GetDistributedPublicKey();
        /// <summary>
        /// Gets the authentication.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>AuthenticationData.</returns>
        AuthenticationData GetAuthenticationData(string data);
    }
}
