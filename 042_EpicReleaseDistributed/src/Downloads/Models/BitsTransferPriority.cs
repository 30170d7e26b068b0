namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// Priority of a BITS transfer
    /// </summary>
    internal enum BitsTransferPriority
    {
        /// <summary>
        /// Values rise as priority falls, from Foreground at 0 to Low at 3.
        /// </summary>
        Foreground = 0,

        High = 1,

        Normal = 2,

        Low = 3
    }
}
