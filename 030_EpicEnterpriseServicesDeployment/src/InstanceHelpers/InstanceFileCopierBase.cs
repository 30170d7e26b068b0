/*
 * Holds and checks the source file and destination path that each derived copier's Copy works
 * with.
 */
using System;
using System.IO;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal abstract class InstanceFileCopierBase : IInstanceFileCopier
    {
        protected InstanceFileCopierBase(FileInfo source, string destination)
        {
            // A whitespace-only destination is rejected too and reported as an
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(destination))
            {
                throw new ArgumentNullException(nameof(destination));
            }

            Source = source ?? throw new ArgumentNullException(nameof(source));
            Destination = destination;
        }

        public abstract void Copy();

        protected FileInfo Source { get; }

        protected string Destination { get; }
    }
}
