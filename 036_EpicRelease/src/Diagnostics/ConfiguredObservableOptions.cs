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
    }
}
