using System;

namespace Epic.Release.Security
{
    /// <summary>
    /// A reference hash provider with no reference hash: nothing is exempted by hash, so a file is judged by its signature.
    /// </summary>
    [Serializable]
    public class NoReferenceHashProvider : IReferenceHashProvider
    {
        public HashAlgorithmType AlgorithmType => default(HashAlgorithmType);

        public string GetReferenceHash()
        {
            return null;
        }
    }
}
