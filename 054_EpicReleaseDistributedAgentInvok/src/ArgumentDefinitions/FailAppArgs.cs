using System;
using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions
{
	/// <summary>
	/// Optional, so an absent value falls back to the empty string default.
	/// </summary>
	internal class FailAppArgs : IOptionalArgumentDefinition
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
			get { return "Args to the app launched on failure"; }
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
