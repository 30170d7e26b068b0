using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Security;
using System;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Class for verifying the hash of a distributed downloaded file
    /// </summary>
    public class DownloadedFileHashVerifier : AutomationObservableBase, IFileHashVerifier
    {
        private readonly IStreamHashVerifier _streamHashVerifier;
        private readonly IFileInfo _file;

        /// <summary>
        /// Creates a <see cref="DownloadedFileHashVerifier"/>
        /// </summary>
        /// <param name="streamHashVerifier">The verifier used to check the file's hash</param>
        /// <param name="file">The target file to verify</param>
        public DownloadedFileHashVerifier (IStreamHashVerifier streamHashVerifier, IFileInfo file)
        {
            _streamHashVerifier = streamHashVerifier ?? throw new ArgumentNullException (nameof (streamHashVerifier));
            _file = file ?? throw new ArgumentNullException(nameof(file));
        }   

        /// <summary>
        /// Sees if a file is present and has the correct hash
        /// </summary>
        /// <returns>True if the file is present and has the correct hash, false if not</returns>
        public virtual bool VerifyHash()
        {
            // Checked first so the hash check never opens a missing file.
            if (!FileExists())
            {
                OnError(Knowledgebase.GetInstallerMissingError(_file.FullName, this));
                return false;
            }

            var hashVerifier = GetFileHashVerifier();
            if (!hashVerifier.VerifyHash())
            {
                OnError(Knowledgebase.GetInstallerHashError(_file.FullName, this));
                return false;
            }

            return true;
        }

        /// <summary>
        /// External call to whether the file exists
        /// </summary>
        /// <returns>True if file exists, false otherwise.</returns>
        protected virtual bool FileExists()
        {
            // Refresh discards the file state cached when the IFileInfo was created, so Exists
            // reflects the disk now, e.g. after a download.
            _file.Refresh();
            return _file.Exists;
        }

        /// <summary>
        /// Gets the file hash verifier. This is created in
        /// another call for ease of inheritance.
        /// </summary>
        /// <returns>The file hash verifier</returns>
        protected virtual IFileHashVerifier GetFileHashVerifier()
        {
            // A new verifier is made on each call. It is virtual so a subclass can substitute its
            // own.
            return new FileHashVerifier (_streamHashVerifier, _file);
        }       
    }
}
