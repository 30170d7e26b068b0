namespace Epic.Release.ArgumentParsing
{
	public interface IParsedArguments
	{
	}
}
