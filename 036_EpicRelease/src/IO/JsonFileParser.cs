using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Epic.Release.IO
{
	/// <summary>
	/// Reads an object from a JSON file, creating the file from a default object when it is missing. Members that
	/// do not parse are skipped and reported in the result's Errors instead of failing the whole read.
	/// </summary>
	public class JsonFileParser<T>
	{
		private readonly IFileInfo _file;

		public JsonFileParser(IFileInfo file)
		{
			_file = file ?? throw new ArgumentNullException(nameof(file));
		}

		public ParsedJsonResult<T> ParseOrCreateJson(Func<T> createDefault)
		{
			if (createDefault == null)
			{
				throw new ArgumentNullException(nameof(createDefault));
			}

			_file.Refresh();
			if (!_file.Exists)
			{
				T created = createDefault();
				SystemFileSystemJsonOperations.Write(_file, created, Encoding.UTF8);
				return new ParsedJsonResult<T>(created, new List<string>());
			}

			var errors = new List<string>();
			var settings = new JsonSerializerSettings
			{
				Error = (sender, args) =>
				{
					errors.Add(args.ErrorContext.Path + ": " + args.ErrorContext.Error.Message);
					args.ErrorContext.Handled = true;
				}
			};

			string json;
			using (var reader = new StreamReader(_file.Open(FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
			{
				json = reader.ReadToEnd();
			}

			T parsed = JsonConvert.DeserializeObject<T>(json, settings);
			if (parsed == null)
			{
				if (errors.Count == 0)
				{
					errors.Add("The file \"" + _file.FullName + "\" holds no JSON object.");
				}

				parsed = createDefault();
			}

			return new ParsedJsonResult<T>(parsed, errors);
		}
	}
}
