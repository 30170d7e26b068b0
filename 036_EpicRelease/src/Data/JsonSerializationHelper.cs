namespace Epic.Release.Data
{
	public static class JsonSerializationHelper
	{
	}
}
