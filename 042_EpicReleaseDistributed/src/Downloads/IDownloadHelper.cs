using Epic.Release.Security;

namespace Epic.Release.Distributed.Downloads {
	/// <summary>
	/// Download helper.
	/// </summary>
	internal interface IDownloadHelper {
		/// <summary>
		/// Get destination provider.
		/// </summary>
		/// <param name="input">Input.</param>
		/// <returns>IDownloadDestinationProvider.</returns>
		IDownloadDestinationProvider GetDestinationProvider(IGetDownloadDestinationProviderInput input);

		/// <summary>
		/// Get StreamHashVerifier.
		/// </summary>
		/// <param name="fileHash">File hash.</param>
		/// <param name="hashAlgorithmType">Hash Algorithm type.</param>
		/// <returns>IStreamHashVerifier.</returns>
		IStreamHashVerifier GetStreamHashVerifier(string fileHash, HashAlgorithmType hashAlgorithmType);
	}
}
