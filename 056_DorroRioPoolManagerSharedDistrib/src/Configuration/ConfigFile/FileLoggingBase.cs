/*
 * JSON shape for file logging settings, filled by copying from an IFileLogging. Only
 * KeepLogAfterConnection carries DefaultValueHandling.Ignore, so it alone is dropped from output
 * when false.
 */
using Newtonsoft.Json;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration.ConfigFile
{
	public class FileLoggingBase
	{
		public LoggingVerbosityLevel Verbosity { get; set; }

		public string Directory { get; set; }

		public int? DaysToKeepFile { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool KeepLogAfterConnection { get; set; }

		/// <summary>
		/// There is no parameterless constructor. A null logging argument throws
		/// NullReferenceException on the first read.
		/// </summary>
		public FileLoggingBase(IFileLogging logging)
		{
			Verbosity = logging.Verbosity;
			Directory = logging.Directory;
			DaysToKeepFile = logging.DaysToKeepFile;
			KeepLogAfterConnection = logging.KeepLogAfterConnection;
		}
	}
}
