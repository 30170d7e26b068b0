using System;

namespace Epic.Release.ArgumentParsing
{
	public abstract class ArgumentDefinitionBase<T> : IArgumentDefinition
	{
		public abstract string Description { get; }

		public Type Type => typeof(T);

		public abstract T ParseArgument(string input);

		object IArgumentDefinition.ParseArgument(string input) => ParseArgument(input);
	}
}
