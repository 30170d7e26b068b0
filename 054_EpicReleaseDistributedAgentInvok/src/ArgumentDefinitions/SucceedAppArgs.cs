using System;
using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions
{
	/// <summary>
	/// Parsed the same way as the failure args; an absent value becomes the empty string.
	/// </summary>
	internal class SucceedAppArgs : IOptionalArgumentDefinition
	{
		public object DefaultValue
		{
			get
			{
				return string.Empty;
			}
		}

		public string Description
		{
			get { return "Args to the app launched on success"; }
		}

		public Type Type
		{
			get
			{
				return typeof(string);
			}
		}

		public object ParseArgument(string input)
		{
			// Sometimes we will get input with trailing quotes.
			// Remove these so the app path can be handled.
			input = input.Trim(new char[] { '\'' });

			// Replace quotes that have been escaped by the powershell invoker.
			return input.Replace("\\\"", "\"");
		}
	}
}
