using System.IO;

namespace Epic.Release.Distributed.Downloads.Models {
	/// <summary>
	/// Results from getting the Source Stream
	/// </summary>
	class SourceStreamResult {

		/// <summary>
		/// If was downloaded, records where from.
		/// </summary>
		public int? PackageSourceId {
			// Nullable, so a result can hold a stream with no recorded source id.
			get; set;
		}

		/// <summary>
		/// The stream
		/// </summary>
		public Stream SourceStream {
			get; set;
		}
	}
}
