namespace Epic.Release.ArgumentParsing
{
	/// <summary>
	/// A definition whose value may be left out after the flag; DefaultValue then stands for it.
	/// </summary>
	public interface IOptionalArgumentDefinition : IArgumentDefinition
	{
		object DefaultValue { get; }
	}
}
