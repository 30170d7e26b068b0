namespace DorroRio.TimeZone
{
    internal sealed partial class Converter7 : ITimeConverter , ITimeZoneThresholdInfoProvider
    {
        #region Fields (2)

        #region Threads
        /// <summary>
        /// Null until the first GetLocalThresholds call.
        /// </summary>
        #endregion
    
        #region Locks
        /// <summary>
        /// A lock object used to synchronize access to the local time zone threshold data during initialization.
        /// </summary>
        #endregion

        #endregion Fields
    
        #region Methods (1)

        #region Public Methods
        /// <summary>
        /// Gets the thresholds for the local time zone, initializing them on first use.
        /// </summary>
        /// <returns>The list of thresholds for the local time zone.</returns>
        System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Skips the lock once the list exists, so later calls cost only a null check.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Checked again under the lock because another caller may have built the list
                    // while this one waited, so InitializeLocalThresholds runs only once.
                    if (_localThresholds == null)
                    {
                        // If InitializeLocalThresholds throws, the field stays null and the next
                        // call tries again.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }  
        #endregion Public Methods

        #endregion Methods
    }
}
