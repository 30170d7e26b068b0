using Epic.Release.Distributed.ActionData;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Model for writing a file with the supplied contents to a computed destination path on VPS and Regions.
    /// </summary>
    public class WriteFileToDynamicLocationModel
    {
        /// <summary>
        /// Locator data for identifying the destination file path and filename.
        /// </summary>
        public DynamicData LocatorData { get; set; }

        /// <summary>
        /// The contents to be written to the file.
        /// </summary>
        public byte[] FileData { get; set; }

        /// <summary>
        /// The ACL policy to apply to the destination file
        /// Not provided => don't apply an ACL policy, which will result in the file(s) mimicking the permissions of their parent directories.
        /// </summary>
        public AclPolicy AclPolicy { get; set; } = null;
    }
}
