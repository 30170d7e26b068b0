using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Epic.Release.IO;
using Epic.Release.Versioning;

namespace Epic.Release.Deployment.Zip
{
   #region Zip file package

   /// <summary>
   ///    Represents the deployment state of a zip file package.
   /// </summary>
   public class ZipFilePackage : InstallablePackageBase
   {
      #region Members

      private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
      private readonly IFileSystemOperations _fileSystemOperations;

      #endregion

      /// <summary>
      ///    Constructor.
      /// </summary>
      public ZipFilePackage()
         : this(
            new SystemFileSystemInfoFactory(),
            new SystemFileSystemOperations()
            )
      {
      }

      /// <summary>
      ///    Constructor for unit testing.
      /// </summary>
      internal ZipFilePackage(
         IFileSystemInfoFactory fileSystemInfoFactory,
         IFileSystemOperations fIleSystemOperations
         )
      {
         _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
         _fileSystemOperations = fIleSystemOperations ?? throw new ArgumentNullException(nameof(fIleSystemOperations));
      }

      /// <summary>
      ///    Path to the zip file containing the deployment package.
      /// </summary>
      public string ZipFilePath
      {
         set;
         get;
      }

      /// <summary>
      ///    Path to the destination folder where the zip file will be extracted.
      /// </summary>
      public string DestinationFolderPath
      {
         set;
         get;
      }

      /// <summary>
      ///    Whether or not extraneous files in the destination folder will be removed.
      /// </summary>
      public bool DeleteExtraFiles
      {
         set;
         get;
      }

      /// <summary>
      ///    The Zip subpath to extract in the package
      /// </summary>
      public string ZipSubPath
      {
         set;
         get;
      }

      /// <inheritdoc />
      public override Boolean HasInstallData => !String.IsNullOrEmpty(ZipFilePath) && !String.IsNullOrEmpty(DestinationFolderPath);

      /// <inheritdoc />
      public override Boolean HasUninstallData => !String.IsNullOrEmpty(DestinationFolderPath);

      /// <inheritdoc />
      protected override InstallationStatus GetStatus()
      {
         try
         {
            // Any unexpected exception below is reported and turned into Unknown, so callers
            // always get a status rather than an exception.
            var useZipFile = true;
            var hasErrors = false;

            // A missing zip path is not an error; the status then depends only on whether the
            // destination folder has visible content.
            if (String.IsNullOrEmpty(ZipFilePath))
            {
               useZipFile = false;
            }
            else if (!FileSystemOperations.IsWindowsPathValid(ZipFilePath))
            {
               OnError(Knowledgebase.GetZipFilePathInvalid(this));
               hasErrors = true;
            }
            else if (!File.Exists(ZipFilePath))
            {
               OnError(Knowledgebase.GetZipFileDoesNotExist(this));
               hasErrors = true;
            }

            // The destination is checked even when the zip path already failed, so every
            // validation problem is reported before returning Unknown.
            if (!FileSystemOperations.IsWindowsPathValid(DestinationFolderPath))
            {
               OnError(Knowledgebase.GetZipDestinationInvalid(this));
               hasErrors = true;
            }
            else if (!Path.IsPathRooted(DestinationFolderPath))
            {
               OnError(Knowledgebase.GetZipDestinationRelative(this));
               hasErrors = true;
            }

            if (useZipFile)
            {
               OnVerbose(string.Format("Zip file path: \"{0}\"", ZipFilePath));
            }
            else
            {
               OnDebug("Zip file path not specified.");
            }
            OnVerbose(string.Format("Destination folder path: \"{0}\"", DestinationFolderPath));

            // The paths are logged before this point so they appear in the output even when
            // validation failed.
            if (hasErrors)
            {
               return InstallationStatus.Unknown;
            }

            if (!Directory.Exists(DestinationFolderPath))
            {
               OnVerbose(string.Format("Directory {0} does not exist.", DestinationFolderPath));

               var directoryExists = false;
               try
               {
                  // The drive root decides the outcome: a missing root means the folder can never
                  // be created here (Incompatible), while an existing root means the package is
                  // simply not installed yet (Absent).
                  directoryExists = Directory.Exists(Directory.GetDirectoryRoot(DestinationFolderPath));
               }
               catch (UnauthorizedAccessException e)
               {
                  OnDebug("User not authorized for access to the destination root.");
                  OnDebug(e);
               }
               catch (PathTooLongException e)
               {
                  OnDebug("Destination path too long.");
                  OnDebug(e);
               }

               if (!directoryExists)
               {
                  OnError(Knowledgebase.GetZipDestinationRootDoesNotExist(this), EventContexts.Install);
                  return InstallationStatus.Incompatible;
               }

               return InstallationStatus.Absent;
            }

            // At this point, we know the destination path exists, but the status depends on whether or not
            // the zip file is used. If it is not, simply return either Installed or Incompatible depending
            // on whether or not the destination folder is empty.
            if (!useZipFile)
            {
               OnVerbose("The zip file was not specified. Full content validation will not be performed.");
               var destinationFolderInfo = _fileSystemInfoFactory.GetDirectory(DestinationFolderPath);
               // Hidden and system entries are ignored, so a folder holding only those counts as
               // empty and is reported as Incompatible.
               if (IsDirectoryEmptyOfVisibleFiles(destinationFolderInfo))
               {
                  return InstallationStatus.Incompatible;
               }

               return InstallationStatus.Installed;
            }

            // Here, both the zip file and the destination folder exist. Compare them:
            return CompareContent();
         }
         catch (Exception e)
         {
            OnError(Knowledgebase.GetUnexpectedZipStatusError(e, this));
            OnDebug(e);
            return InstallationStatus.Unknown;
         }
      }

      #region Content analysis methods

      /// <summary>
      /// Matches every file entry of the archive against the visible files of the destination,
      /// comparing content byte streams, and derives the status from the counts.
      /// </summary>
      private InstallationStatus CompareContent()
      {
         // Holds a dictionary of current relative file names with their IFileInfo counterparts.
         var destinationFileDictionary = new Dictionary<String, IFileInfo>(StringComparer.OrdinalIgnoreCase);
         try
         {
            var destinationFolder = _fileSystemInfoFactory.GetDirectory(DestinationFolderPath);
            foreach (var file in destinationFolder.EnumerateFiles("*", SearchOption.AllDirectories))
            {
               // Hidden and system files never enter the comparison, so they never count as extra.
               if (!file.Attributes.HasFlag(FileAttributes.Hidden) && !file.Attributes.HasFlag(FileAttributes.System))
               {
                  // Keys are relative to the destination with trimmed separators, e.g.
                  // "C:\app\bin\a.dll" under "C:\app" becomes "bin\a.dll", and the dictionary
                  // ignores case.
                  destinationFileDictionary.Add(FileSystemOperations
                                                   .TrimSeparators(FileSystemOperations.GetRelativePath(file.FullName, DestinationFolderPath))
                                                   .Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar), file);
               }
            }
         }
         catch (Exception e)
         {
            OnError(Knowledgebase.GetZipReadDestinationError(e, this));
            OnDebug(e);
            return InstallationStatus.Unknown;
         }

         // Returns before the archive is opened, so an empty destination is Absent regardless of
         // the zip content.
         if (destinationFileDictionary.Count == 0)
         {
            OnVerbose("The destination folder is empty.");
            return InstallationStatus.Absent;
         }

         var identicalFiles = 0;
         var differentFiles = 0;
         var missingFiles = 0;
         var failedChecks = 0;

         try
         {
            using (var archive = ZipFile.OpenRead(ZipFilePath))
            {
               foreach (var entry in GetFileEntries(archive))
               {
                  // Make sure relative names are resolved the same way regardless of directory separator.
                  var relativeName = entry.FullName.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                  // Only entries whose first folder equals ZipSubPath reach this point, so
                  // "pkg/bin/a.dll" with ZipSubPath "pkg" is looked up as "bin\a.dll".
                  if (!String.IsNullOrWhiteSpace(ZipSubPath))
                  {
                     // Entries under the sub path are extracted without their leading folder.
                     relativeName = relativeName.Split(new[] { Path.DirectorySeparatorChar }, 2)[1];
                  }

                  if (destinationFileDictionary.TryGetValue(relativeName, out var localFile))
                  {
                     try
                     {
                        using (var zipStream = entry.Open())
                        using (var localStream = localFile.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                           // A file that cannot be opened or read is counted as failed, not as
                           // different, and the loop goes on with the next entry.
                           if (_fileSystemOperations.Compare.StreamsAreIdentical(zipStream, localStream))
                           {
                              identicalFiles++;
                           }
                           else
                           {
                              differentFiles++;
                           }
                        }
                     }
                     catch (Exception e)
                     {
                        OnError(Knowledgebase.GetZipComparisonError(e, relativeName, this));
                        OnDebug(e);
                        failedChecks++;
                     }
                  }
                  else
                  {
                     // This file in the zip file is missing in the destination folder.
                     missingFiles++;
                  }
               }
            }

            // Check if there is are any destination files that are not in the zip file.
            var extraFiles = destinationFileDictionary.Count - identicalFiles - differentFiles - failedChecks;

            // The extra count is the number of destination files matched by no entry, and failed
            // checks count as matched: 10 local, 6 identical, 2 different and 1 failed gives 1
            // extra.
            OnVerbose(String.Format("File analysis: {0} identical, {1} different, {2} missing, {3} extra", identicalFiles, differentFiles, missingFiles, extraFiles));

            if (failedChecks > 0)
            {
               // Comparisons cannot be guaranteed.
               return InstallationStatus.Unknown;
            }
            // When no entry exists locally the package is Absent, even if unrelated files are
            // present.
            if (identicalFiles + differentFiles == 0)
            {
               // All files are missing in the destination folder.
               return InstallationStatus.Absent;
            }

            // Extra files only block Installed when DeleteExtraFiles is set, because only then
            // would installing remove them.
            if (differentFiles + missingFiles == 0 && (!DeleteExtraFiles || extraFiles == 0))
            {
               // All files are identical - no deletion needed.
               return InstallationStatus.Installed;
            }
            else
            {
               // Some files need to be modified.
               return InstallationStatus.InstalledInDifferentConfiguration;
            }
         }
         catch (Exception e)
         {
            OnError(Knowledgebase.GetUnexpectedZipComparisonError(e, this));
            OnDebug(e);
            return InstallationStatus.Unknown;
         }
      }

      #endregion

      #region Installation methods

      /// <inheritdoc />
      protected override void InstallInternal(bool whatIf, bool isRepair)
      {
         try
         {
            // Clearing happens first so that, with DeleteExtraFiles, the folder ends up holding
            // only the archive content.
            DeleteFiles(whatIf);

            using (var archive = ZipFile.OpenRead(ZipFilePath))
            {
               var entries = GetFileEntries(archive);

               // Extract the files:
               OnVerbose(string.Format("Extracting {0} files from {1} to {2}.", entries.Count, ZipFilePath, DestinationFolderPath));
               // In a dry run the archive is still opened, so the logged file count is real, but
               // nothing is written.
               if (!whatIf)
               {
                  foreach (var entry in entries)
                  {
                     // Each file catches its own errors, so one failing entry does not stop the
                     // others.
                     ExtractFile(entry);
                  }
               }
            }
         }
         catch (Exception e)
         {
            OnError(Knowledgebase.GetUnexpectedZipInstallError(e, this));
            OnDebug(e);
         }
      }

      private void DeleteFiles(bool whatIf)
      {
         if (DeleteExtraFiles)
         {
            // Clear the contents of the destination folder:
            if (Directory.Exists(DestinationFolderPath))
            {
               OnVerbose(string.Format("Removing existing destination directory {0}.", DestinationFolderPath));
               // A failed clear only warns; extraction still runs and overwrites whatever remains.
               if (!whatIf && !FileSystemOperations.ClearDirectory(DestinationFolderPath, true))
               {
                  OnWarning(string.Format("Could not verify the removal of destination directory {0}. Continuing with deployment.", DestinationFolderPath));
               }
            }
         }
      }

      private void ExtractFile(ZipArchiveEntry entry)
      {
         // An entry that resolves outside the destination makes GetFullPath throw, which is
         // reported here and skipped.
         try
         {
            // Combine the destination path with the relative file name from the source.
            var destinationFile = GetFullPath(entry);

            // Always create the directory if it doesn't already exist.
            Directory.CreateDirectory(Path.GetDirectoryName(destinationFile));

            // Delete the file at the destination if it exists.
            if (!FileSystemOperations.RobustDeleteFile(destinationFile, out var errorMessage))
            {
               // A failed delete only warns, because File.Create below truncates an existing file
               // or throws into the catch.
               OnWarning("Could not verify deletion of " + destinationFile + " due to error " + errorMessage);
            }

            // Get the stream and copy the file.
            using (var destinationStream = File.Create(destinationFile))
            using (var sourceStream = entry.Open())
            {
               sourceStream.CopyTo(destinationStream);
            }
         }
         catch (Exception e)
         {
            OnError(Knowledgebase.GetZipExtractFileError(e, entry, this));
            OnDebug(e);
         }
      }

      #endregion

      #region Uninstallation methods

      /// <inheritdoc />
      protected override void UninstallInternal(bool whatIf)
      {
         try
         {
            // Without a zip there is no file list, so the whole folder is cleared, as it is when
            // extra files are to be removed.
            if (DeleteExtraFiles || String.IsNullOrEmpty(ZipFilePath))
            {
               // Delete all files in the destination folder:
               OnVerbose(string.Format("Deleting directory {0}.", DestinationFolderPath));
               if (!whatIf && !FileSystemOperations.ClearDirectory(DestinationFolderPath, false))
               {
                  OnWarning("Could not verify the removal of destination directory " + DestinationFolderPath + ".");
               }
            }
            else
            {
               // Delete only the files from the package:
               using (var archive = ZipFile.OpenRead(ZipFilePath))
               {
                  // Only the package's own files are removed, so files added next to them survive.
                  var entries = GetFileEntries(archive);

                  OnVerbose(string.Format("Removing {0} files from {1}.", entries.Count, DestinationFolderPath));
                  if (!whatIf)
                  {
                     // Folders are collected once each, ignoring case, so each one is cleaned a
                     // single time after all files are gone.
                     var dirs = new HashSet<String>(StringComparer.OrdinalIgnoreCase);

                     foreach (var entry in entries)
                     {
                        var destinationFile = GetFullPath(entry);
                        if (!FileSystemOperations.RobustDeleteFile(destinationFile, out var errorMessage))
                        {
                           OnWarning("Could not verify the removal of file " + destinationFile + " due to error " + errorMessage + ".");
                        }

                        dirs.Add(Path.GetDirectoryName(destinationFile));
                     }

                     // Try to clean up sub directories that only exist in the deploymentdirectory if they're empty.
                     foreach (var d in dirs)
                     CleanDirectoryIfEmpty(d);
                  }
               }
            }
         }
         catch (Exception e)
         {
            OnError(Knowledgebase.GetUnexpectedZipUninstallError(e, this));
            OnDebug(e);
         }
      }

      /// <summary>
      /// Removes the folder and then each empty parent in turn, e.g. "C:\app\a\b", then "C:\app\a",
      /// and stops when the relative path to DestinationFolderPath is empty.
      /// </summary>
      private void CleanDirectoryIfEmpty(string dir)
      {
         var dInfo = _fileSystemInfoFactory.GetDirectory(dir);

         // A folder already removed by an earlier pass is skipped.
         if (!dInfo.Exists)
         {
            return;
         }

         // Continue only while the directory is a subdirectory of the deployment root and is empty.
         while (!string.IsNullOrEmpty(FileSystemOperations.GetRelativePath(dInfo.FullName, DestinationFolderPath))
                && IsDirectoryEmptyOfVisibleFiles(dInfo))
         {
            // A failed removal only warns; the walk still moves on to the parent.
            if (FileSystemOperations.ClearDirectory(dInfo.FullName, false) == false)
            {
               OnWarning("Could not verify the removal of destination directory " + dInfo.FullName + ".");
            }

            dInfo = dInfo.Parent;
         }
      }

      #endregion

      /// <summary>
      /// Counts subfolders as well as files; only entries that are hidden or system are ignored.
      /// </summary>
      private static Boolean IsDirectoryEmptyOfVisibleFiles(IDirectoryInfo dirInfo)
      {
         var fileSystemInfos = dirInfo.GetFileSystemInfos();
         foreach (var fileSystemInfo in fileSystemInfos)
         {
            if (!fileSystemInfo.Attributes.HasFlag(FileAttributes.Hidden) && !fileSystemInfo.Attributes.HasFlag(FileAttributes.System))
            {
               return false;
            }
         }

         return true;
      }

      #region Path methods

      /// <summary>
      ///    Returns all zip entries that are not folders.
      /// </summary>
      private List<ZipArchiveEntry> GetFileEntries(ZipArchive archive)
      {
         return FilterZipArchiveEntries(archive.Entries);
      }

      /// <summary>
      ///    Filters out the entries to be used
      /// </summary>
      private List<ZipArchiveEntry> FilterZipArchiveEntries(IReadOnlyCollection<ZipArchiveEntry> archive)
      {
         // ZipSubPath is read once here rather than once per entry.
         var isZipSubPathSet = false;
         if (!String.IsNullOrWhiteSpace(ZipSubPath))
         {
            isZipSubPathSet = true;
         }

         return archive.Where(entry => IsZipArchiveEntryValid(isZipSubPathSet, entry)).ToList();
      }

      /// <summary>
      ///    Determines whether or not the provided zip archive entry is considered valid based on the provided setups
      /// </summary>
      private bool IsZipArchiveEntryValid(Boolean isZipSubPathSet, ZipArchiveEntry entry)
      {
         // Folder entries have an empty Name, so this keeps files only.
         if (String.IsNullOrWhiteSpace(entry.Name))
         {
            return false;
         }

         // Check that the file is within the desired sub path if sub path is provided
         if (isZipSubPathSet)
         {
            var entryName = entry.FullName.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            // Only the first segment is compared, and ZipSubPath must match it exactly, case
            // included.
            var zipFolder = entryName.Split(Path.DirectorySeparatorChar).First();

            if (!ZipSubPath.Equals(zipFolder))
            {
               return false;
            }
         }

         return true;
      }

      /// <summary>
      ///    Gets the full path that an entry should be extracted to based on the DestinationFolderPath and whether or not a ZipSubPath has been provided
      /// </summary>
      /// <param name="entry">Zip archive entry to build the full path for</param>
      /// <returns>The full path of the archive entry</returns>
      private string GetFullPath(ZipArchiveEntry entry)
      {
         string fullPath;
         if (!String.IsNullOrWhiteSpace(ZipSubPath))
         {
            // Drops the leading sub path folder, e.g. "pkg/bin/a.dll" becomes "bin\a.dll" under
            // the destination.
            fullPath = FileSystemOperations.CombinePath(DestinationFolderPath, entry.FullName
                                                                                .Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar)
                                                                                .Split(new[] { Path.DirectorySeparatorChar }, 2)[1]);
         }
         else
         {
            fullPath = FileSystemOperations.CombinePath(DestinationFolderPath, entry.FullName
                                                                                .Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar));
         }

         // Entry names may contain ".." segments; such entries are rejected instead of being
         // written or deleted outside the destination.
         if (!IsWithinDestinationFolder(fullPath))
         {
            throw new InvalidDataException(string.Format("Zip entry \"{0}\" resolves to a path outside the destination folder.", entry.FullName));
         }

         return fullPath;
      }

      /// <summary>
      ///    Determines whether the given path resolves to a location inside the DestinationFolderPath.
      /// </summary>
      private bool IsWithinDestinationFolder(string path)
      {
         // The trailing separator keeps "C:\app2\x" from passing for a base of "C:\app".
         var basePath = Path.GetFullPath(String.IsNullOrEmpty(DestinationFolderPath) ? "." : DestinationFolderPath)
                            .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
         var resolvedPath = Path.GetFullPath(path);

         // Path.GetFullPath resolves ".." first, so "C:\app\..\x" becomes "C:\x" and fails the
         // check.
         return resolvedPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
      }

      #endregion

      /// <inheritdoc />
      protected override string GetStringRepresentation()
      {
         // Returns an empty string for a missing zip path or one containing invalid path
         // characters.
         if (!string.IsNullOrEmpty(ZipFilePath) && ZipFilePath.IndexOfAny(Path.GetInvalidPathChars()) < 0)
         {
            return ZipFilePath;
         }

         return String.Empty;
      }
   }

   #endregion
}
