namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// Enum's with lowercase elements correspond to Epic's ResultStatusValues .Net class
    /// Enum's with Uppercase correspond to values on or after Epic 2013 that are not in the .Net class.
    /// </summary>
    public enum ResultStatusValues {
        /// <summary>
        /// The numbers must match the status values they stand for, so they are not sequential and
        /// must not be renumbered.
        /// </summary>
        Corrected = 4,
        Preliminary = 2
    }
}
