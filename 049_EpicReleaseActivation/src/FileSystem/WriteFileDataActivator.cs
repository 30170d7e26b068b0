using System;
using Epic.Release.Activation.Knowledgebase.FileSystem;

namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// Performs an activation that writes a file to disk.
	/// Parameters: N/A - all parameters are processed by the associated configuration.
	/// </summary>
	public class WriteFileDataActivator : ComponentActivatorBase
	{
		private readonly IWriteFileWorker _writeWorker;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="configuration">File configuration data.</param>
		public WriteFileDataActivator(IWriteFileDataActivatorConfiguration configuration)
		{
			// A null configuration is not checked here; it fails later when ActivateInternal reads
			// Path.
			Configuration = configuration;
			_writeWorker = new WriteFileWorker();
		}

		internal IWriteFileDataActivatorConfiguration Configuration { get; }

		/// <inheritdoc />
		protected internal override bool ActivateInternal()
		{
			try
			{
				// Any exception, including a bad encoding name, becomes a logged error and a false
				// result instead of propagating.
				_writeWorker.Write(Configuration);
				OnVerbose("Wrote data to file at " + Configuration.Path);

				return true;
			}
			catch (Exception e)
			{
				OnError(new WriteFileDataFailedErrorData(Configuration.Path, e, this));
				OnDebug(e);

				return false;
			}
		}
	}
}
