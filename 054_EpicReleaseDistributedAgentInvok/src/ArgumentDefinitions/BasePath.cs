/*
 * Validates file-path arguments and serves as the base for the splash image, succeed app and fail
 * app path definitions. Subclasses override only Description and PathName, so each reports its own
 * name in error messages.
 */
using System;
using System.IO;
using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions
{
	internal class BasePath : IArgumentDefinition
	{
		public object DefaultValue
		{
			get
			{
				return string.Empty;
			}
		}

		public virtual string Description
		{
			get { return "Base path"; }
		}

		protected virtual string PathName
		{
			get
			{
				return "base path";
			}				
		}

		public Type Type
		{
			get
			{
				return typeof(string);
			}
		}

		/// <summary>
		/// Unescaping runs before the existence check so the path tested is the one that gets
		/// returned.
		/// </summary>
		public object ParseArgument(string input)
		{
			// Replace quotes that have been escaped by the powershell invoker.
			input = input.Replace("\\\"", "\"");

			// Confirm that the path is valid
			if (!File.Exists(input))
			{
				throw new ArgumentParsingException("The " + PathName + " is not valid- check that the path is well formed and that the user has access to the path.");
			}

			return input;
		}
	}
}
