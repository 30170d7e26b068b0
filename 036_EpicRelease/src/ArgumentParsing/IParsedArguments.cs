using System;

namespace Epic.Release.ArgumentParsing
{
	/// <summary>
	/// The flags given on a command line and the values read for them.
	/// </summary>
	public interface IParsedArguments
	{
		bool HasFlag(Enum flag);

		/// <summary>
		/// The value read for the named flag; false when the flag was not given or carries no value of type T.
		/// </summary>
		bool TryGet<T>(string flagName, out T value);

		bool TryGet<T>(Enum flag, out T value);
	}
}
