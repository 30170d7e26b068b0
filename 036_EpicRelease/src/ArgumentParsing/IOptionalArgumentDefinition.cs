namespace Epic.Release.ArgumentParsing
{
	public interface IOptionalArgumentDefinition
	{
	}
}
