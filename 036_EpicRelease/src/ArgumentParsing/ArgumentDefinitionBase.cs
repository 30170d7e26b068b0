namespace Epic.Release.ArgumentParsing
{
	public abstract class ArgumentDefinitionBase<T>
	{
	}
}
