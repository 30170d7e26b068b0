using Epic.Release.Diagnostics;
using Epic.Release.Distributed.OAuth2;

namespace Epic.Release.Distributed.OpenTelemetry
{
    /// <summary>
    /// Defines the contract for persisting an access token to the local file system.
    /// </summary>
    public interface IAccessTokenFileWriter : IAutomationObservable
    {
        /// <summary>
        /// Write the access token to a file at the specified location.
        /// </summary>
        /// <param name="accessToken"> The access token to write. </param>
        /// <param name="filePath">
        /// The fully qualified path of the file to which the <see cref="AccessToken"/> will be written.
        /// </param>
        void WriteTokenToFile(AccessToken accessToken, string filePath);
    }
}
