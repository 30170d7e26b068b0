namespace Epic.Release.IO
{
	/// <summary>
	/// The machine's file system.
	/// </summary>
	public class SystemFileSystemOperations : IFileSystemOperations
	{
		public IFileSystemFileOperations File { get; } = new SystemFileSystemFileOperations();
		public IFileSystemDirectoryOperations Directory { get; } = new SystemFileSystemDirectoryOperations();
		public IFileSystemPathOperations Path { get; } = new FileSystemPathOperations();
		public IFileSystemJsonOperations Json { get; } = new SystemFileSystemJsonOperations();
		public IFileSystemCompareOperations Compare { get; } = new FileSystemCompareOperations();
		public IFileSystemSecurityOperations Security { get; } = new FileSystemSecurityOperations();
	}
}
