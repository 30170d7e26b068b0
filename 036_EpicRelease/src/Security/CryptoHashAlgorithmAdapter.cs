/*
 * Exposes any HashAlgorithm type with a parameterless constructor through IHashAlgorithm. Each
 * hash creates and disposes its own algorithm instance, so no hashing state carries over between
 * calls.
 */
using System.IO;
using System.Security.Cryptography;

namespace Epic.Release.Security
{
    internal class CryptoHashAlgorithmAdapter<T> : IHashAlgorithm where T : HashAlgorithm, new()
    {
        public byte[] ComputeHash(byte[] data)
        {
            using (var algorithm = CreateAlgorithm())
            {
                return algorithm.ComputeHash(data);
            }
        }

        public byte[] ComputeHash(Stream dataStream)
        {
            using (var algorithm = CreateAlgorithm())
            {
                return algorithm.ComputeHash(dataStream);
            }
        }

        private HashAlgorithm CreateAlgorithm()
        {
            return new T();
        }
    }
}
