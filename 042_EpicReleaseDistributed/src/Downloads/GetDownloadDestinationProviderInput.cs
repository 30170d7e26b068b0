namespace Epic.Release.Distributed.Downloads {
	/// <summary>
	/// Downloads destination input.
	/// </summary>
	internal class GetDownloadDestinationProviderInput : IGetDownloadDestinationProviderInput {
		/// <summary>
		/// Download Destination Input.
		/// </summary>
		/// <param name="fileName">The FileName.</param>
		/// <param name="fileHash">The FileHash.</param>
		public GetDownloadDestinationProviderInput(string fileName, string fileHash) {
			// Whitespace-only names are rejected too, and both cases are reported as
			// ArgumentNullException.
			if (string.IsNullOrWhiteSpace(fileName)) {
				throw new System.ArgumentNullException("fileName");
			}
			this.FileName = fileName;

			// A null or whitespace hash becomes an empty string, so FileHash is never null.
			if (string.IsNullOrWhiteSpace(fileHash)) {
				this.FileHash = string.Empty;
			} else {
				this.FileHash = fileHash;
			}
		}

		/// <summary>
		/// File name.
		/// </summary>
		public string FileName {
			get;
		}

		/// <summary>
		/// File hash.
		/// </summary>
		public string FileHash {
			get;
		}
	}
}
