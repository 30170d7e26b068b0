/*
 * Cleans an instance directory tree after deployment in two passes: first it deletes files that
 * are not in the known destination list, then it deletes a fixed set of legacy libraries. The
 * first pass walks the tree recursively, handling sibling subdirectories in parallel, and decides
 * keep or delete for each file from its extension, the custom folders under the root and the
 * excluded folders. Web API service assemblies under Web\bin are version-checked through a
 * separate application domain, and any with a wrong or unreadable version are handed to
 * InstanceWebApiDllRemover. A directory is removed when it ends up empty after some of its own
 * files were deleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Epic.EnterpriseServices.Deployment.InstanceHelpers.ExternalMethods;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.IO;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class InstanceUnneededFileRemover
    {
        /// <summary>
        /// Both arguments are required; knownDestinationFiles should hold full paths, since each
        /// file's FullName is looked up in it.
        /// </summary>
        public InstanceUnneededFileRemover(DirectoryInfo rootDirectoryInfo, IEnumerable<string> knownDestinationFiles)
        {
            if (rootDirectoryInfo == null)
            {
                throw new ArgumentNullException("rootDirectoryInfo");
            }
            if (knownDestinationFiles == null)
            {
                throw new ArgumentNullException("knownDestinationFiles");
            }

            _rootDirectoryInfo = rootDirectoryInfo;
            _knownDestinationFiles = knownDestinationFiles;
        }

        /// <summary>
        /// The second pass does not consult the known destination list, so the legacy libraries are
        /// removed even if they are listed there.
        /// </summary>
        internal void Run()
        {
            DeleteExtraFiles();
            DeleteClarityFiles();
        }

        private void DeleteExtraFiles()
        {
            // The root-based folder lists are built once here and shared, read-only, by every
            // recursive and parallel call.
            DeleteExtraFilesRecursive(_rootDirectoryInfo, new List<string>(GetCustomFolders()),
                new List<string>(GetFoldersToExcludeFromDeletion()));
        }

        private void DeleteExtraFilesRecursive(DirectoryInfo currentDirectory, IReadOnlyList<string> customFolders,
            IReadOnlyList<string> foldersToExclude)
        {
            // Set only when this directory's own files were deleted or queued for removal; it
            // gates the empty-directory cleanup at the end.
            bool filesDeleted = false;
            List<FileInfo> webApiFilesToDelete = new List<FileInfo>();
            // Load external dll in a new AppDomain so we can unload it 
            using (ExternalAppDomainHandler appDomain = new ExternalAppDomainHandler(_rootDirectoryInfo.FullName))
            {
                // Each call, including each parallel child call, creates its own handler rooted at
                // the instance root and disposes it before the queued files are removed and before
                // recursing.
                foreach (FileInfo file in currentDirectory.EnumerateFiles())
                {
                    // Files in the known destination list and any .config file, in any letter case
                    // such as Web.CONFIG, are kept without further checks.
                    if (!_knownDestinationFiles.Contains(file.FullName) &&
                        !file.Extension.Equals(".config", StringComparison.OrdinalIgnoreCase))
                    {
                        // Despite its name, true here means the file is kept; a file is deleted
                        // only if no rule below sets it.
                        bool shouldDeleteFile = false;

                        foreach (string customFolder in customFolders)
                        {
                            // Appending the separator keeps a sibling such as <root>\ServicesOld
                            // from matching <root>\Services, while files in nested subfolders
                            // still match.
                            if (file.FullName.StartsWith(customFolder + Path.DirectorySeparatorChar,
                                StringComparison.OrdinalIgnoreCase))
                            {
                                // need more handling for bin and services folders
                                if ((customFolder.EndsWith("bin", StringComparison.OrdinalIgnoreCase) ||
                                     customFolder.EndsWith("services",
                                         StringComparison.OrdinalIgnoreCase)))
                                {
                                    // Of the custom folders only Services and Web\bin reach this
                                    // branch; Web\wsdl matches neither suffix and is kept through
                                    // the exclusion list instead.
                                    var fileDeletionChecker = new InstanceFileDeletionChecker(customFolder, file.Name);
                                    if (fileDeletionChecker.ShouldSkipFileDeletion())
                                    {
                                        shouldDeleteFile = true;
                                    }
                                    // WebApi file
                                    if (customFolder.EndsWith("bin", StringComparison.OrdinalIgnoreCase) &&
                                        file.Name.StartsWith("webapi", StringComparison.OrdinalIgnoreCase) &&
                                        file.Name.EndsWith("generated.services.dll",
                                            StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Matching Web API assemblies are always kept from the
                                        // direct delete; those whose version check returns false
                                        // or throws are queued for InstanceWebApiDllRemover
                                        // instead.
                                        try
                                        {
                                            if (!appDomain.ExternalMethodsProxy.HasCorrectWebApiVersion(file.FullName))
                                            {
                                                webApiFilesToDelete.Add(file);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            webApiFilesToDelete.Add(file);
                                        }
                                        shouldDeleteFile = true;
                                    }
                                }
                            }
                        }

                        // Any file under an excluded folder, for example
                        // <root>\Web\Images\logo.png, is kept.
                        if (!shouldDeleteFile)
                        {
                            foreach (string folderToExclude in foldersToExclude)
                            {
                                if (file.FullName.StartsWith(folderToExclude + Path.DirectorySeparatorChar,
                                    StringComparison.OrdinalIgnoreCase))
                                {
                                    shouldDeleteFile = true;
                                    break;
                                }
                            }
                        }
                        
                        if (!shouldDeleteFile)
                        {
                            // failed file deletion will not cause an exception
                            FileSystemOperations.RobustDeleteFile(file.FullName);
                            filesDeleted = true;
                        }
                    }
                }
            }

            // The queued Web API files are passed on only after the using block has disposed the
            // application domain handler.
            RunRemover(webApiFilesToDelete);
            // Queued files count as deletions for the empty-directory check even though their
            // removal is left to the remover.
            filesDeleted = filesDeleted || webApiFilesToDelete.Count > 0;

            // Children finish before this directory's empty check, but their deletions do not set
            // filesDeleted here, so a directory whose only contents were emptied subdirectories
            // stays unless one of its own files was deleted.
            Parallel.ForEach(currentDirectory.EnumerateDirectories(),
                childDir =>
                    DeleteExtraFilesRecursive(childDir, customFolders, foldersToExclude));

            if (filesDeleted && FileSystemOperations.IsEmptyDirectory(currentDirectory.FullName))
            {
                try
                {
                    // DirectoryInfo.Delete without arguments removes only an empty directory; any
                    // failure is swallowed below.
                    currentDirectory.Delete();
                }
                catch (Exception)
                {
                    //failed cleanup is not a reason to fail the overall process, 
                    //especially at this stage perhaps somebody has opened a file in the dir in explorer
                    //we'll just leave it there and continue on to other folders
                }
            }
        }

        private void RunRemover(List<FileInfo> webApiFilesToDelete)
        {
            InstanceWebApiDllRemover remover = new InstanceWebApiDllRemover(webApiFilesToDelete);
            remover.Run();
        }

        private IEnumerable<string> GetCustomFolders()
        {
            foreach (string subPath in CustomSubPaths)
            {
                yield return CombinePathWithRoot(subPath);
            }
        }

        private IEnumerable<string> GetFoldersToExcludeFromDeletion()
        {
            foreach (string subPathExcluded in SubPathsExcludedFromDeletion)
            {
                yield return CombinePathWithRoot(subPathExcluded);
            }
        }

        private string CombinePathWithRoot(string subPath)
        {
            return FileSystemOperations.CombinePath(_rootDirectoryInfo.FullName, subPath);
        }

        /// <summary>
        /// Runs only when ConfigEditor.exe exists under the root and its file major version is at
        /// least 81; for example 80.x returns early and 81.0 proceeds.
        /// </summary>
        private void DeleteClarityFiles()
        {
            string configEditorPath = CombinePathWithRoot("ConfigEditor.exe");

            // this is an unusual deployment that does not include the configuration editor,  ex: cloud engine
            if (!File.Exists(configEditorPath))
            {
                return;
            }

            FileVersionInfo information = FileVersionInfo.GetVersionInfo(configEditorPath);

            // we want to make sure this doesn't blow up the release process for other customer
            // regtest, as they'd be too much trouble to handle easily.
            if (information.FileMajorPart < 81)
            {
                return;
            }

            string servicesDirectory = CombinePathWithRoot("Services");

            // Each listed name is tried both directly under the root and under Services, with the
            // names processed in parallel; missing files are skipped.
            Parallel.ForEach(ClarityFilesToDelete,
                fileName =>
                {
                    string filePath = CombinePathWithRoot(fileName);

                    if (File.Exists(filePath))
                    {
                        FileSystemOperations.RobustDeleteFile(filePath);
                    }

                    filePath = FileSystemOperations.CombinePath(servicesDirectory, fileName);
                    if (File.Exists(filePath))
                    {
                        FileSystemOperations.RobustDeleteFile(filePath);
                    }
                });
        }

        /// <summary>
        /// Paths relative to the root; Web\wsdl appears here and in the exclusion list, so its
        /// files are kept.
        /// </summary>
        private static readonly IReadOnlyList<string> CustomSubPaths = new[] { "Services", @"Web\bin", @"Web\wsdl" };
        private static readonly IReadOnlyList<string> SubPathsExcludedFromDeletion = new[] { @"Web\Images", @"Web\wcf", @"Web\wsdl" , "AuditFiles", "Transforms", @"Web\App_Data", "Epic"};

        private static readonly IReadOnlyList<string> ClarityFilesToDelete = new[]
        {
            "clarityutil.dll",
            "EpicCRDatabaseConnectivity.dll",
            "EpicCRUtilityLibrary.dll"
        };

        private readonly DirectoryInfo _rootDirectoryInfo;
        private readonly IEnumerable<string> _knownDestinationFiles;
    }
}
