using System;
namespace DorroRio.Security.Cryptography
{
    /// <summary>
    /// Interface IEDBCommCrypt
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public interface IEDBCommCrypt:IDisposable
    {
        /// <summary>
        /// Encrypts the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>System.String.</returns>
        string Encrypt(string data);
        /// <summary>
        /// Decrypts the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>System.String.</returns>
        string Decrypt(string data);
    }
}
