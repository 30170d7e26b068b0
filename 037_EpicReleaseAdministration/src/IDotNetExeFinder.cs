using Epic.Release.Diagnostics;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Finds the set of installed DotNet runtimes and versions
    /// </summary>
    internal interface IDotNetExeFinder : IAutomationObservable
    {
        /// <summary>
        /// Attempts to find the path to the version of dot net runtimer installed
        /// </summary>
        /// <param name="dotNetPath">
        /// The path to the dotnet runtime installed relative to the parent of ECSMSERVICESDIR
        /// </param>
        /// <returns>
        /// If found, true; otherwise false
        /// </returns>
        bool TryFindDotNetPath(out string dotNetPath);
    }
}
