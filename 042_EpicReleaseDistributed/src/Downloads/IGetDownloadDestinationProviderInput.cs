namespace Epic.Release.Distributed.Downloads {
	/// <summary>
	/// Download destination provider input.
	/// </summary>
	internal interface IGetDownloadDestinationProviderInput {

		/// <summary>
		/// File name.
		/// </summary>
		string FileName {
			get;
		}

		/// <summary>
		/// File hash.
		/// </summary>
		string FileHash {
			// GetDownloadDestinationProviderInput returns an empty string, not null, when no hash
			// is given.
			get;
		}
	}
}
