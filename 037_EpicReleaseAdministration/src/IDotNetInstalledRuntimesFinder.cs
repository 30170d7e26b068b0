using System.Collections.Generic;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Finds the set of installed DotNet runtimes and versions
    /// </summary>
    public interface IDotNetInstalledRuntimesFinder : IAutomationObservable
    {
        /// <summary>
        /// Attempts to find the set of installed dot net runtimes
        /// </summary>
        /// <returns>
        /// A collection of the installed runtimes of dot net. This will return an empty collection
        /// if no runtimes could be found.
        /// </returns>
        IReadOnlyCollection<DotNetRuntimeFramework> GetInstalledRuntimeFrameworks();
    }
}
