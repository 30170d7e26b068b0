using System;

namespace Epic.Release.ArgumentParsing
{
	/// <summary>
	/// Names the IArgumentDefinition that reads the value of a flag (an enum member).
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ArgumentDefinitionAttribute : Attribute
	{
		public ArgumentDefinitionAttribute(Type definitionType)
		{
			if (definitionType == null)
			{
				throw new ArgumentNullException(nameof(definitionType));
			}

			if (!typeof(IArgumentDefinition).IsAssignableFrom(definitionType))
			{
				throw new ArgumentException(definitionType.FullName + " is not an " + nameof(IArgumentDefinition) + ".", nameof(definitionType));
			}

			DefinitionType = definitionType;
		}

		public Type DefinitionType { get; }
	}
}
