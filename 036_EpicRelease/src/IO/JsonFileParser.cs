namespace Epic.Release.IO
{
	public class JsonFileParser<T>
	{
	}
}
