/*
 * Writes the job's JSON string to a file and then reports success. The base directory comes from a
 * registry value, and the file path is that directory combined with the job's sub-path. Any
 * exception from the registry read or the file write escapes before a result is created.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.IO;

namespace Epic.Release.Distributed.ActionWorkers
{
	/// <summary>
	/// This class is obsolete. Use IO.WriteFileWorker which can handle multiple file formats.
	/// </summary>
	[Obsolete("Use IO.WriteFileWorker which can handle multiple file formats. This class can be deleted when all customers are off of Fabrikam May 2020.", true)]
	public class WriteJsonFileWorker : DistributedActionWorkerBase<WriteJsonFileData>
	{
		public WriteJsonFileWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext) 
			: base(job, distributedActionWorkerContext)
		{
		}

		protected override Task<DistributedResult> RunInternalAsync(CancellationToken token)
		{
		    // The 64-bit flag from the job data is passed straight through to the registry read.
		    string baseDirectory = Utils.ReadRegistryValue<string>(Data.RegistryKeyPath, Data.RegistryValueName, Data.Use64BitRegistryIfAvailable);
		    string file = Epic.Release.IO.FileSystemOperations.CombinePath(baseDirectory, Data.SubPath);
			FileInfo fileInfo = new(file);
			// Missing parent directories are created first, because opening the FileStream fails
			// if its directory does not exist.
			Directory.CreateDirectory(fileInfo.Directory.FullName);
			
			// FileMode.Create truncates an existing file, so the file ends up holding only this
			// JSON. FileShare.None blocks other opens while it is written.
			using (FileStream fileStream = new(file, FileMode.Create, FileAccess.Write, FileShare.None))
			using (StreamWriter streamWriter = new(fileStream))
			{
				streamWriter.Write(Data.JsonString);
			}
			// Success is returned only after both using blocks have disposed, which flushes the
			// written text to disk.
			return Task.FromResult(DistributedResult.CreateSuccess(Job.Id));
		}
	}
}
