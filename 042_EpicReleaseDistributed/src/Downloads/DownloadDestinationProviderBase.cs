/*
 * Base for download destination providers. It requires a non-blank program data path at
 * construction and exposes that path to subclasses, which decide the destination file.
 */
using Epic.Release.Deployment;
using Epic.Release.IO;
using System;

namespace Epic.Release.Distributed.Downloads
{
    /// <inheritdoc />
    /// <summary>
    /// Provides the shared code between download destination providers
    /// </summary>
    internal abstract class DownloadDestinationProviderBase : IDownloadDestinationProvider
    {
        protected string ProgramDataPath { get; private set; }

        public DownloadDestinationProviderBase(string programDataPath)
        {
            // Whitespace-only paths are rejected in the same way as null ones.
            if (string.IsNullOrWhiteSpace(programDataPath))
            {
                throw new ArgumentNullException(nameof(programDataPath));
            }

            ProgramDataPath = programDataPath;
        }

        public abstract IFileInfo GetDestinationFile();
    }
}
