namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// The writer reports failure by throwing; callers ignore the returned value.
	/// </summary>
	internal interface IWriteFileWorker
	{
		/// <summary>
		/// Writes the specified data to a file.
		/// </summary>
		bool Write (IWriteFileDataActivatorConfiguration configuration);
	}
}
