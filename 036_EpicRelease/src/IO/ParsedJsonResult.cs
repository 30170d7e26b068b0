using System.Collections.Generic;

namespace Epic.Release.IO
{
	/// <summary>
	/// An object read from a JSON file, with the problems met while reading it.
	/// </summary>
	public class ParsedJsonResult<T>
	{
		public ParsedJsonResult(T jsonObject, IReadOnlyList<string> errors)
		{
			JsonObject = jsonObject;
			Errors = errors ?? new List<string>();
		}

		public T JsonObject { get; }

		public IReadOnlyList<string> Errors { get; }
	}
}
