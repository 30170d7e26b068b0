using System;
using Epic.Release.Security;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Extension methods for distributed action data objects
    /// </summary>
    public static class ActionDataExtensions
    {
        /// <summary>
        /// Adds a downloaded file to the files referenced by the action data, keyed by its hash
        /// </summary>
        /// <param name="data">The action data that references downloaded files</param>
        /// <param name="referencedFileData">The file that should be referenced</param>
        public static void AddReferenceFile(this IReferenceDownloadedFiles data, DownloadFileData referencedFileData)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (referencedFileData == null)
            {
                throw new ArgumentNullException("referencedFileData");
            }

            if (string.IsNullOrWhiteSpace(referencedFileData.FileName))
            {
                throw new ArgumentNullException("referencedFileData");
            }

            // Rejects numbers cast into HashAlgorithmType that name no defined algorithm.
            if (!Enum.IsDefined(typeof(HashAlgorithmType), referencedFileData.FileHashAlgorithm))
            {
                throw new ArgumentException("Value is not defined", "FileHashAlgorithm");
            }

            // Keyed by hash, so a second file with the same hash replaces the first and identical
            // content is referenced once.
            data.FilesReferenced[referencedFileData.FileHash] = referencedFileData;
        }
    }
}
