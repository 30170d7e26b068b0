using System;

namespace Epic.Release.ArgumentParsing
{
	/// <summary>
	/// How the value that follows a flag on the command line is read. Named on the flag's enum member by
	/// [ArgumentDefinition]; a flag without one takes no value.
	/// </summary>
	public interface IArgumentDefinition
	{
		string Description { get; }
		Type Type { get; }

		/// <summary>
		/// Throws ArgumentParsingException for a value it refuses.
		/// </summary>
		object ParseArgument(string input);
	}
}
