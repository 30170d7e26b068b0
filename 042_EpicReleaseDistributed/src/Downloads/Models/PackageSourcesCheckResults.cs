using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models {
	/// <summary>
	/// Package sources check results.
	/// </summary>
	public class PackageSourcesCheckResults {
		/// <summary>
		/// Package sources check results
		/// </summary>
		public PackageSourcesCheckResults() {
			// Starts empty so callers can add results at once, though the public setter can still
			// replace it with null.
			this.Results = new List<SingleDownloadSourceCheckResult>();
		}

		/// <summary>
		/// List of SingleDownloadSourceCheckResult.
		/// </summary>
		public List<SingleDownloadSourceCheckResult> Results {
			get; set;
		}
	}
}
