using Epic.Release.IO;

namespace Epic.Release.Distributed.Downloads {

	/// <summary>
	/// Provides the destination for a file download
	/// </summary>
	internal interface IDownloadDestinationProvider {

		/// <summary>
		/// Gets the destination file to use for a file download
		/// </summary>
		/// <returns>Destination file for download.</returns>
		IFileInfo GetDestinationFile();
	}
}
