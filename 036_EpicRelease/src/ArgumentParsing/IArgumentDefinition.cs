namespace Epic.Release.ArgumentParsing
{
	public interface IArgumentDefinition
	{
	}
}
