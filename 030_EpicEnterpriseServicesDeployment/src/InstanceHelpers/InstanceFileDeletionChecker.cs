/*
 * Decides, from a folder path and file name alone, whether a file in an instance should be kept
 * instead of deleted.
 */
using System;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class InstanceFileDeletionChecker
    {
        private readonly string _folder;
        private readonly string _fileName;

        public InstanceFileDeletionChecker(string folder, string fileName)
        {
            if (string.IsNullOrEmpty(folder))
            {
                throw new ArgumentNullException(nameof(folder));
            }

            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException(nameof(fileName));
            }

            _folder = folder;
            _fileName = fileName;
        }

        /// <summary>
        /// Any single true check keeps the file. "Newtonsoft.dll" is kept as not released;
        /// "Epic.X.GeneratedModels.dll" is kept as generated. "Epic.Core.dll" in a folder ending
        /// "web" passes no check and is deleted.
        /// </summary>
        internal bool ShouldSkipFileDeletion()
        {
            return !IsFileEpicReleased()
                   || IsGeneratedServicesAssembly()
                   || IsGeneratedModelsAssembly()
                   || IsEpicReleasedCustomAssembly()
                   || IsNonEpicReleasedAssemblyInWebBin();
        }

        private bool IsFileEpicReleased()
        {
            // A file counts as released when its name starts with "epic" or "app_", ignoring case.
            return _fileName.StartsWith("epic", StringComparison.OrdinalIgnoreCase)
                   || _fileName.StartsWith("app_", StringComparison.OrdinalIgnoreCase);
        }

        private bool IsGeneratedServicesAssembly()
        {
            return _fileName.EndsWith(".generatedservices.dll", StringComparison.OrdinalIgnoreCase);
        }

        private bool IsGeneratedModelsAssembly()
        {
            return _fileName.EndsWith(".generatedmodels.dll", StringComparison.OrdinalIgnoreCase);
        }

        private bool IsEpicReleasedCustomAssembly()
        {
            // Both the "epic.custom." prefix and the ".dll" suffix must match, so
            // "Epic.Custom.X.config" can still be deleted.
            return _fileName.StartsWith("epic.custom.", StringComparison.OrdinalIgnoreCase)
                   && _fileName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase);
        }

        private bool IsNonEpicReleasedAssemblyInWebBin()
        {
            // Names without the "epic" prefix were already kept unless they start with "app_", so
            // this only changes the result for "app_" files in a folder ending with "bin".
            return _folder.EndsWith("bin", StringComparison.OrdinalIgnoreCase)
                   && !_fileName.StartsWith("epic", StringComparison.OrdinalIgnoreCase);
        }
    }
}
