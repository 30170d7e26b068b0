using System.Collections.Generic;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Parses information about installed .NET runtimes
    /// </summary>
    internal interface IDotNetRuntimesParser
    {
        /// <summary>
        /// Parses information about installed .NET runtimes
        /// </summary>
        /// <param name="output">
        /// The text output of calling dotnet.exe with the arguments '--list-runtimes' (and
        /// possibly other arguments)
        /// </param>
        /// <returns>
        /// A collection of the installed runtimes of dot net
        /// </returns>
        IReadOnlyCollection<DotNetRuntimeFramework> Parse(string output);
    }
}
