namespace Epic.Release.Deployment.Zip
{
	/// <summary>
	/// Represents a singular destination
	/// </summary>
	public class ZipDestination
	{
		public string ZipSubPath { get; set; }
		public string DestinationPath { get; set; }
		/// <summary>
		/// When true, files in the destination that do not come from the zip are removed.
		/// </summary>
		public bool DeleteExtraFiles { get; set; }
	}
}
