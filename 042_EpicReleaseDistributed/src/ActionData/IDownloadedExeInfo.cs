using Epic.Release.Security;

namespace Epic.Release.Distributed.ActionData
{
    public interface IDownloadedExeInfo : IExeInfo
    {
        /// <summary>
        /// Gets the exe file hash
        /// </summary>
        string FileHash { get; }

        /// <summary>
        /// Gets the hash algorithm to use for calculating the file hash
        /// </summary>
        HashAlgorithmType HashAlgorithm { get; }
    }
}
