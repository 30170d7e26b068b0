using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.IO;

namespace Epic.Release.Distributed.ActionWorkers
{
  /// <summary>
  /// Provides the actual implementation for the Move Files in Directory Until Success Distributed Action.
  /// </summary>
  public class MoveFilesInDirUntilSuccessWorker : DistributedActionWorkerBase<MoveTempFilesUntilSuccessData>
  {
    private const string TempFileExtension = ".temp";
    private const string TempFileSearchPattern = "*.temp";

    /// <summary>
    /// Creates the <see cref="MoveFilesInDirUntilSuccessWorker"/> object
    /// </summary>
    /// <param name="job">The <see cref="DistributedActionJob"/> to run</param>
    /// <param name="distributedActionWorkerContext"> Module context information needed for if the worker needs to execute a Distributed Action.</param>
    public MoveFilesInDirUntilSuccessWorker(DistributedActionJob job,
      IDistributedActionWorkerContext distributedActionWorkerContext) : base(job, distributedActionWorkerContext) { }

    #region "Move Files Methods"

    /// <summary>
    /// Replaces each file in the directory read from the registry with its temporary copy, retrying until a successful move
    /// </summary>
    /// <param name="token"></param>
    protected override Task<DistributedResult> RunInternalAsync(CancellationToken token)
    {
      string dirPathToReplace = Utils.ReadRegistryValue<string>(Data.DirectoryPathRegistryKey, Data.DirectoryPathValueName, Data.Use64BitRegistryIfAvailable);

      if (!string.IsNullOrWhiteSpace(Data.SubDirectoryPath))
      {
        dirPathToReplace = FileSystemOperations.CombinePath(dirPathToReplace, Data.SubDirectoryPath);
      }

      DirectoryInfo directoryOfTempFiles = new DirectoryInfo(dirPathToReplace);
      // Temp files in all subdirectories are included, not just the top level.
      IEnumerable<FileInfo> allChangedFilesInDirectory = directoryOfTempFiles.EnumerateFiles(TempFileSearchPattern, SearchOption.AllDirectories);

      ConcurrentBag<ObservedMessage> moveResults = new ConcurrentBag<ObservedMessage>();

      // Files are replaced concurrently, and each retry pause blocks its worker thread.
      // ConcurrentBag is used because results are added from several threads at once.
      Parallel.ForEach(allChangedFilesInDirectory, (file) =>
      {
        moveResults.Add(ReplaceFromTempFile(file));
      });

      // All work finishes synchronously before this point, so an already completed task is
      // returned.
      return Task.FromResult<DistributedResult>(new DistributedResult(Job.Id, DetermineOverallStatus(moveResults), moveResults));
    }

    /// <summary>
    /// Moves changed file to "original name" file
    /// </summary>
    /// <param name="tempFile">The changed file to be moved</param>
    private ObservedMessage ReplaceFromTempFile(FileInfo tempFile)
    {
      int currentAttempt = 0;
      bool successfulMove = false;

      Exception error = null;

      string tempFilePath = tempFile.FullName;

      // The original name drops only the last extension, so "app.config.temp" becomes "app.config"
      // in the same folder.
      FileInfo originalFile = new FileInfo(Path.Combine(tempFile.DirectoryName, Path.GetFileNameWithoutExtension(tempFile.Name)));

      // Will retry moving the file; the original file is removed first by using robust delete file
      while (!successfulMove && currentAttempt < Data.RetryAttempts)
      {
        currentAttempt++;

        try
        {
          string outputMessage;
          // The original is deleted first because FileInfo.MoveTo fails when the destination
          // already exists.
          bool deletedFileSuccessfully = FileSystemOperations.RobustDeleteFile(originalFile.FullName,out outputMessage);
          if (deletedFileSuccessfully == false)
          {
            error = new IOException(outputMessage);

            if (currentAttempt < Data.RetryAttempts)
            {
              Thread.Sleep(TimeSpan.FromSeconds(Data.FrequencyInSeconds));
            }
          }
          else
          {
            tempFile.MoveTo(originalFile.FullName);
            successfulMove = true;
          }

        }
        catch (Exception ex)
        {
          error = ex;

          // No pause follows the final attempt, so a failed file doesn't add a useless wait before
          // its result is reported.
          if (currentAttempt < Data.RetryAttempts)
          {
            Thread.Sleep(TimeSpan.FromSeconds(Data.FrequencyInSeconds));
          }
        }
      }

      // If file still not moved after the while loop, report exception, else report file was moved
      if (successfulMove == false)
      {
        // If RetryAttempts is zero or less, no attempt is made, error stays null and the file is
        // still reported as an error.
        return new ObservedMessage(MessageType.Error, Knowledgebase.GetFileCopyError(tempFilePath, originalFile.FullName, error, this));
      }
      else
      {
        return new ObservedMessage(MessageType.Success, $"Copied file from \"{tempFilePath}\" to \"{originalFile.FullName}\".");
      }
    }

    /// <summary>
    /// Uses a list of <see cref="ObservedMessage"/> (which all have <see cref="MessageType"/>s to determine the
    /// type of <see cref="DistributedActionStatus"/> this action should have
    /// </summary>
    /// <param name="messages">Messages to figure out the overall <see cref="DistributedActionStatus"/></param>
    private DistributedActionStatus DetermineOverallStatus(IEnumerable<ObservedMessage> messages)
    {
      // If any message is an Error, Action Result is Error
      if (messages.Any(x => x.Type == MessageType.Error))
      {
        // With no temp files found, there are no messages and the result is Success.
        return DistributedActionStatus.Error;
      }

      // Else if any message is a Warning, Action Result is Warning
      else if (messages.Any(x => x.Type == MessageType.Warning))
      {
        return DistributedActionStatus.Warning;
      }

      // Else, Action was completely successful
      return DistributedActionStatus.Success;
    }
    #endregion
  }
}
