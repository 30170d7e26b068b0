/*
 * Input identifying which package file's download tokens to cancel, with optional source and job
 * identifiers.
 */
namespace Epic.Release.Distributed.Downloads.Models
{
    public class CancelDownloadTokensInput
    {
        public int PackageFileId { get; set; }
        public int? PackageSourceId { get; set; }
        public bool ShouldLogDownloadStatistics { get; set; }
        public long? JobId { get; set; }
    }
}
