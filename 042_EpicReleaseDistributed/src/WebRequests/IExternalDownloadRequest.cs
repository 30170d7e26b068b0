using System.Collections.Generic;
using System.IO;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Interface representing an External web request used for ProcessDownloadRequestAsync
    /// </summary>
    public interface IExternalDownloadRequest : IExternalRequest
    {
        /// <summary>
        /// A flag indicating if this download supports partial downloads out of the box.
        /// This will set the headers BITS_Packet_Type (Fragment) that the server might handle differently.
        /// A range request will still be allowed if partial downloads are not supported.
        /// </summary>
        bool SupportPartialDownload { get; }

        /// <summary>
        /// Start byte to begin download from
        /// </summary>
        long StartBytes { get; }

        /// <summary>
        /// Destination stream used to write to
        /// </summary>
        Stream DestinationStream { get; }

        /// <summary>
        /// Dictionary of headers to exclude from standard headers
        /// </summary>
        IReadOnlyDictionary<string, string> RequestHeaders { get; }
    }
}
