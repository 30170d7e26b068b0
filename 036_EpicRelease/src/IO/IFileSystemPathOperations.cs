namespace Epic.Release.IO
{
	public interface IFileSystemPathOperations
	{
		string GetRandomFileName();

		/// <summary>
		/// The drive of an application install path ("E:\Program Files (x86)\Epic\App" gives "E:\"); throws for a
		/// path that is not a valid local install location.
		/// </summary>
		string GetApplicationDrive(string path);
	}
}
