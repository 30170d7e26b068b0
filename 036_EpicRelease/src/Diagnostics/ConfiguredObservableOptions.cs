namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// How AutomationObservable.ConfigureObservable changes the messages of an observable.
    /// </summary>
    public class ConfiguredObservableOptions
    {
        /// <summary>
        /// Its errors reach the subscribers as warnings.
        /// </summary>
        public bool ErrorAsWarning { get; set; }

        /// <summary>
        /// Its errors and warnings reach the subscribers as verbose messages of their text.
        /// </summary>
        public bool ErrorAndWarningAsVerbose { get; set; }
    }
}
