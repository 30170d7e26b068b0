using System;
using System.Collections.Generic;
using Epic.Release.Activation.Knowledgebase.FileSystem;

namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// Performs an update of the specified INI file entries
	/// </summary>
	public class IniFileUpdateActivator : ComponentActivatorBase
	{
		private readonly IFileLineReaderWriter _fileLines;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="configuration"> Configuration that defines all the data to be set.</param>
		public IniFileUpdateActivator(IIniFileUpdateActivatorConfiguration configuration)
			: this(configuration, new FileLineReaderWriter(configuration.Path))
		{ }
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="configuration"> Configuration that defines all the data to be set.</param>
		/// <param name="fileLines"> The file line reader writer. </param>
		internal IniFileUpdateActivator(IIniFileUpdateActivatorConfiguration configuration, IFileLineReaderWriter fileLines)
		{
			if (configuration == null)
			{
				throw new ArgumentNullException("configuration");
			}

			if (fileLines == null)
			{
				throw new ArgumentNullException("fileLines");
			}

			Configuration = configuration;
			_fileLines = fileLines;
		}
		
		internal IIniFileUpdateActivatorConfiguration Configuration { get; }

		/// <summary>
		/// Returns false on a read or write failure, and also when no configured value matched, so
		/// a file that is already current still counts as a failure.
		/// </summary>
		protected internal override bool ActivateInternal()
		{
			string[] lines;

			try
			{
				lines = _fileLines.Read();
				OnVerbose("Read lines from INI file " + Configuration.Path);
			}
			catch (Exception exception)
			{
				OnError(new ReadIniFileFailedErrorData(Configuration.Path, exception, this));
				OnDebug(exception);

				return false;
			}

			// The file is written only if at least one line changed; otherwise it is left
			// untouched.
			if (UpdateLines(lines))
			{
				try
				{
					_fileLines.Write(lines);
					OnVerbose("Wrote lines to INI file " + Configuration.Path);
					return true;
				}
				catch (Exception exception)
				{
					OnError(new WriteIniFileFailedErrorData(Configuration.Path, exception, this));
					OnDebug(exception);

					return false;
				}
			}
			else
			{
				OnError(new IniValueNotFoundErrorData(Configuration.Path, this));
				return false;
			}
		}

		private bool UpdateLines(string[] lines)
		{
			bool changedAnyLine = false;
			// Null until a configured section header is seen, so keys before the first section are
			// never updated.
			IReadOnlyDictionary<string, string> propertyValues = null;

			for (int lineNumber = 0; lineNumber < lines.Length; lineNumber++)
			{
				// Matching uses the trimmed line, so a rewritten line loses its leading
				// indentation.
				string currentLine = lines[lineNumber].Trim();

				if (currentLine.StartsWith(";") || string.IsNullOrEmpty(currentLine))
				{
					// Skip comments and empty lines.
					continue;
				}

				if (currentLine.StartsWith("[") && currentLine.EndsWith("]"))
				{
					// The beginning of a Section.
					string sectionName = currentLine.Substring(1, currentLine.Length - 2);
					// An unconfigured section sets propertyValues back to null, which stops
					// updates until the next configured section starts.
					Configuration.SectionPropertyValues.TryGetValue(sectionName, out propertyValues);
					continue;
				}

				if (propertyValues != null)
				{
					// We are inside a Section, update values.
					string[] separatorData = currentLine.Split('=');
					string propertyKey = separatorData[0].Trim();

					// Exactly one '=' is required, so a line whose value contains '=' is skipped;
					// e.g. "A=b=c" splits into 3 parts.
					if ((separatorData.Length == 2) && propertyValues.ContainsKey(propertyKey))
					{
						OnVerbose("Updated the value for property " + propertyKey);
						// Replaces the whole line, dropping any trailing inline comment.
						lines[lineNumber] = propertyKey + "=" + propertyValues[propertyKey];
						changedAnyLine = true;
					}
				}
			}

			return changedAnyLine;
		}
	}
}
