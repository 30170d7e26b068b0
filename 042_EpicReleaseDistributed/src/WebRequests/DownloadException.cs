using System;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// An exception occurred while performing an operation to download a file. This differs from a general
    /// exception in that the libraries which handle downloading must set retry flags accordingly. When too many
    /// retries are attempted throw a generic exception and the library will honor this.
    /// </summary>
    [Serializable]
    public class DownloadException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadException" /> class.
        /// </summary>
        public DownloadException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadException" /> class.
        /// </summary>
        public DownloadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
