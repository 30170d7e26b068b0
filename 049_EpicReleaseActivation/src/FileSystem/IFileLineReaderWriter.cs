namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// Defines the functions for reading in and writing out the lines in a text file.
	/// </summary>
	internal interface IFileLineReaderWriter
	{
		/// <summary>
		/// Reads the lines from a text file.
		/// </summary>
		/// <returns>The collection of lines.</returns>
		string[] Read();

		/// <summary>
		/// Writes the lines to a text file.
		/// </summary>
		/// <param name="lines"> The lines to write.</param>
		void Write(string[] lines);
	}
}
