/*
 * Pairs a transfer provider with the package source ID it came from, if any.
 */
namespace Epic.Release.Distributed.Downloads.Models
{
    class SourceTransferProviderResult
    {
        public int? PackageSourceId { get; set; }

        public ITransferProvider TransferProvider { get; set; }
    }
}
