/*
 * Input naming a package file and the source IDs whose unused download tokens are to be cancelled.
 */
using System.Collections.Generic;

namespace Epic.Release.Distributed.Downloads.Models
{
    public class CancelUnusedDownloadTokensInput
    {
        public int PackageFileId { get; set; }

        public IEnumerable<int> PackageSourceIds { get; set; }
    }
}
