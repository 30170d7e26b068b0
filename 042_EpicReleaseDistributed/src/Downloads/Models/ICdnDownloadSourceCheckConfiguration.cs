using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models
{
    using System.Net;

    /// <summary>
    /// Defines a <see cref="ICdnDownloadSourceConfiguration"/> with additional properties for use in testing instances.
    /// </summary>
    public interface ICdnDownloadSourceCheckConfiguration : ICdnDownloadSourceConfiguration
    {
        /// <summary>
        /// Gets the <see cref="HttpStatusCode"/> values not to treat as a failure.
        /// </summary>
        ISet<HttpStatusCode> StatusCodesToIgnoreAsFailure { get; }
    }
}
