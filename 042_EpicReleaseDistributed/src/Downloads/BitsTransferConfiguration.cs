/*
 * Holds the BITS settings for one transfer: the source, an optional credential, a file-share flag,
 * a priority that defaults to Normal, and extra headers that default to an empty array.
 */
using System.Management.Automation;
using Epic.Release.Distributed.Downloads.Models;

namespace Epic.Release.Distributed.Downloads
{
    class BitsTransferConfiguration
    {
        public string Source { get; set; }
        public PSCredential Credential { get; set; }
        public bool IsFileShare { get; set; } = false;
        public BitsTransferPriority Priority { get; set; } = BitsTransferPriority.Normal;
        public string[] CustomHeaders { get; set; } = {};
    }
}
