/*
 * Supplies a fixed reference hash and its algorithm type. Both are validated at construction and
 * returned unchanged afterwards.
 */
using System;

namespace Epic.Release.Security
{
    [Serializable]
    public class PredefinedReferenceHashProvider : IReferenceHashProvider
    {
        private readonly string _hash;

        public PredefinedReferenceHashProvider(HashAlgorithmType algorithmType, string hash)
        {
            // Rejects integer values cast to HashAlgorithmType that match none of its defined
            // members.
            if (!Enum.IsDefined(typeof(HashAlgorithmType), algorithmType))
            {
                throw new ArgumentOutOfRangeException(nameof(algorithmType), algorithmType, "The algorithm type is not defined.");
            }

            // An empty hash string is also rejected, though it is reported as an
            // ArgumentNullException.
            if (string.IsNullOrEmpty(hash))
            {
                throw new ArgumentNullException(nameof(hash));
            }

            AlgorithmType = algorithmType;
            _hash = hash;
        }

        public HashAlgorithmType AlgorithmType { get; }

        public string GetReferenceHash()
        {
            return _hash;
        }
    }
}
