namespace Epic.Release.Distributed.MachineNameSync
{
    /// <summary>
    /// Contains constants related to the machine name sync feature.
    /// </summary>
    internal static class MachineNameSyncConstants
    {
        /// <summary>
        /// The machine name sync interval in minutes.
        /// </summary>
        public const int MachineNameSyncIntervalInMinutes = 5;
    }
}
