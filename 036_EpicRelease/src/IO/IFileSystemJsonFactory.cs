namespace Epic.Release.IO
{
	public interface IFileSystemJsonFactory
	{
		JsonFileParser<T> GetJsonFileParser<T>(IFileInfo file);
	}

	public class FileSystemJsonFactory : IFileSystemJsonFactory
	{
		public JsonFileParser<T> GetJsonFileParser<T>(IFileInfo file) => new JsonFileParser<T>(file);
	}
}
