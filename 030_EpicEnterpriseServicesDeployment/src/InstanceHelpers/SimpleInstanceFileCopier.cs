/*
 * Copies an instance file by replacing the destination with the source through RobustFileCopy,
 * with no merging.
 */
using System.IO;
using Epic.Release.IO;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class SimpleInstanceFileCopier : InstanceFileCopierBase
    {
        public SimpleInstanceFileCopier(FileInfo source, string destination)
            : base(source, destination)
        { }

        public override void Copy()
        {
            FileSystemOperations.RobustFileCopy(Source.FullName, Destination);
        }
    }
}
