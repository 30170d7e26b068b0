/*
 * Decides whether a folder may serve as an Interconnect instance path. Run rejects the location of
 * any registered staging instance, accepts a folder containing Epic.EnterpriseServices.dll, and
 * rejects other folders. Paths are normalized to full form without trailing backslashes before
 * they are compared with staging locations. An empty directory is accepted only when the key-file
 * check throws, because a folder without the file is otherwise already rejected.
 */
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using System;
using System.IO;

namespace Epic.EnterpriseServices.Deployment
{
    internal class InterconnectPathTester : AutomationObservableBase
    {

        private readonly string _path;
        private readonly SharedHelper _sharedHelper;

        public InterconnectPathTester(string pathToTest) : this(pathToTest, new SharedHelper()) { }

        /// <summary>
        /// Null and empty paths both throw ArgumentNullException; whitespace-only paths pass here
        /// and reach Path.GetFullPath in Run.
        /// </summary>
        internal InterconnectPathTester(string pathToTest, SharedHelper sharedHelper)
        {
            if(string.IsNullOrEmpty(pathToTest))
            {
                throw new ArgumentNullException(nameof(pathToTest));
            }

            _path = pathToTest;
            _sharedHelper = sharedHelper ?? throw new ArgumentNullException(nameof(sharedHelper));
        }

        internal virtual bool Run()
        {
            string normalizedPath = NormalizePath(_path);

            if (IsStagingPath(normalizedPath))
            {
                OnVerbose($"Path \"{_path}\" is a staging instance.");
                return false;
            }

            bool isInterconnectService;
            bool isNonInterconnectService;
            CheckServicePath(normalizedPath, out isInterconnectService, out isNonInterconnectService);

            if (isNonInterconnectService)
            {
                return false;
            }

            if (isInterconnectService)
            {
                return true;
            }

            if (FileSystemOperations.IsEmptyDirectory(normalizedPath))
            {
                OnDebug($"Path \"{_path}\" is not an existing Interconnect instance, but is valid for instance install.");
                return true;
            }

            return false;
        }

        private bool IsStagingPath(string normalizedPath)
        {
            using (SubscribeTo(_sharedHelper))
            {
                foreach (StagingInterconnect stagingInterconnect in _sharedHelper.GetStagingInstances())
                {
                    // The comparison is ordinal and case-insensitive on normalized forms, so
                    // C:\Inst\ matches a stored location of c:\inst.
                    if (string.Equals(
                        normalizedPath, NormalizePath(stagingInterconnect.Location), StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// On an exception both flags stay false and the error is logged rather than rethrown,
        /// leaving Run to fall back to the empty-directory test.
        /// </summary>
        private void CheckServicePath(string normalizedPath, out bool isInterconnectService, out bool isNonInterconnectService)
        {
            isInterconnectService = false;
            isNonInterconnectService = false;

            try
            {
                bool containsInterconnectKeyFile =
                    ServiceFolderContainsInterconnectKeyFile(normalizedPath);

                if (!containsInterconnectKeyFile)
                {
                    OnVerbose($"Path \"{normalizedPath}\" is the root of a non-Interconnect service.");
                    isNonInterconnectService = true;
                    return;
                }

                OnDebug($"Path \"{normalizedPath}\" is the root of an existing Interconnect instance.");
                isInterconnectService = true;
            }
            catch (Exception exception)
            {
                OnVerbose($"Unexpected error occurred: {exception.Message}");
                OnDebug(exception);
            }
        }

        private static bool ServiceFolderContainsInterconnectKeyFile(string serviceFolder)
        {
            return File.Exists(FileSystemOperations.CombinePath(serviceFolder, "Epic.EnterpriseServices.dll"));
        }

        /// <summary>
        /// GetFullPath resolves relative segments against the current directory and throws on
        /// invalid paths; trimming backslashes makes C:\Inst\ and C:\Inst identical.
        /// </summary>
        private static string NormalizePath(string path)
        {
            return Path.GetFullPath(path).TrimEnd('\\');
        }
    }
}
