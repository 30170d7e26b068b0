using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Automation
{
    /// <summary>
    /// Shorthands the agent's actions use to change how an observable's messages reach them.
    /// </summary>
    public static class AutomationObservableExtensions
    {
        /// <summary>
        /// A view of the observable whose errors reach its subscribers as warnings when
        /// <paramref name="ErrorAsWarning"/> is set; the observable itself is unchanged.
        /// </summary>
        public static IAutomationObservable ConfigureAutomation(this IAutomationObservable observable, bool ErrorAsWarning = false)
        {
            return observable.ConfigureObservable(new ConfiguredObservableOptions { ErrorAsWarning = ErrorAsWarning });
        }
    }
}
