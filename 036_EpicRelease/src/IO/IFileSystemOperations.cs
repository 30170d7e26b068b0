namespace Epic.Release.IO
{
	/// <summary>
	/// The file system, by kind of operation.
	/// </summary>
	public interface IFileSystemOperations
	{
		IFileSystemFileOperations File { get; }
		IFileSystemDirectoryOperations Directory { get; }
		IFileSystemPathOperations Path { get; }
		IFileSystemJsonOperations Json { get; }
		IFileSystemCompareOperations Compare { get; }
		IFileSystemSecurityOperations Security { get; }
	}
}
