namespace Epic.Release.IO
{
	public static class FileSystemOperations
	{
	}
}
