namespace Epic.Release.ArgumentParsing
{
	public class ArgumentParsingException : System.Exception
	{
	}
}
