using System;

namespace Epic.Release.ArgumentParsing
{
	[Serializable]
	public class ArgumentParsingException : Exception
	{
		public ArgumentParsingException(string message) : base(message)
		{
		}

		public ArgumentParsingException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
