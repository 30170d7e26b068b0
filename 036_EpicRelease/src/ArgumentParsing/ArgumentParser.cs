namespace Epic.Release.ArgumentParsing
{
	public class ArgumentParser<T>
	{
	}
}
