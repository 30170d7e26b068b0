namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// This class represents the data we logged previously when we sent a request for a download token, 
    /// but were denied because the server was busy. We log this so we can see how successful our throttling 
    /// configuration is
    /// </summary>
    public class DeniedDownloadTokenRequest
    {
        public DownloadTokenPriority Priority { get; set; }
        public int PackageFileId { get; set; }
        public int MachineId { get; set; }
        /// <summary>
        /// This can be null, since a denied request need not carry a machine action id.
        /// </summary>
        public long? MachineActionId { get; set; }
    }
}
