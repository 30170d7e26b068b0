using System;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// A simple object that holds information about a file we are about to write, including its file name and the
    /// hash of its content.
    /// </summary>
    public class DestinationFileInfo : IDestinationFileInfo
    {
        /// <summary>
        /// A blank file name throws. A blank hash is stored as an empty string, so FileHash is
        /// never null.
        /// </summary>
        public DestinationFileInfo(string fileName, string fileHash)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            FileName = fileName;
            if (string.IsNullOrWhiteSpace(fileHash))
            {
                FileHash = string.Empty;
            }
            else
            {
                FileHash = fileHash;
            }
        }

        public string FileName { get; }

        public string FileHash { get; }
    }
}
