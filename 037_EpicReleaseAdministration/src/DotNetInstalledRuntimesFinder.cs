/*
 * Lists installed .NET runtimes by first finding dotnet.exe, then running it with --list-runtimes
 * and parsing its standard output. Diagnostic events from the finder and the process runner are
 * forwarded only while each call runs. Failing to find the exe, or an exception while running it,
 * yields an empty collection rather than an error.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Epic.Release.Threading.Processes;

namespace Epic.Release.Administration
{
    /// <inheritdoc />
    public class DotNetInstalledRuntimesFinder : AutomationObservableBase, IDotNetInstalledRuntimesFinder
    {
        private readonly IDotNetExeFinder _dotNetExeFinder;
        private readonly IProcessRunner _processRunner;
        private readonly IDotNetRuntimesParser _dotNetRuntimesParser;

        public DotNetInstalledRuntimesFinder() : this(
            new DotNetExeFinder(),
            new ProcessRunner(),
            new DotNetRuntimesParser())
        {
        }

        internal DotNetInstalledRuntimesFinder(
            IDotNetExeFinder dotNetExeFinder,
            IProcessRunner processRunner,
            IDotNetRuntimesParser dotNetRuntimesParser)
        {
            _dotNetExeFinder = dotNetExeFinder ?? throw new ArgumentNullException(nameof(dotNetExeFinder));
            _processRunner = processRunner ?? throw new ArgumentNullException(nameof(processRunner));
            _dotNetRuntimesParser = dotNetRuntimesParser ?? throw new ArgumentNullException(nameof(dotNetRuntimesParser));
        }

        /// <inheritdoc />
        public IReadOnlyCollection<DotNetRuntimeFramework> GetInstalledRuntimeFrameworks()
        {
            string dotNetPath;
            // The using block limits event forwarding from the finder to the lookup itself.
            using (SubscribeTo(_dotNetExeFinder))
            {
                // this will output dotnet.exe install path.
                if (!_dotNetExeFinder.TryFindDotNetPath(out dotNetPath))
                {
                    // A missing exe is reported as an empty result, not as an exception.
                    return Array.Empty<DotNetRuntimeFramework>();
                }
            }

            // Now lets find dotnet runtimes installed.
            var processRunnerInput = new ProcessRunnerInput(dotNetPath)
            {
                CommandArgs = "--list-runtimes",
                Timeout = TimeSpan.FromSeconds(30)
            };

            // Any exception from the run is logged at debug level and turned into an empty result.
            IProcessOutput output;
            try
            {
                using (SubscribeTo(_processRunner))
                {
                    output = _processRunner.Run(processRunnerInput);
                }
            }
            catch (Exception e)
            {
                OnDebug(e);
                return Array.Empty<DotNetRuntimeFramework>();
            }

            // The exit code is not examined; whatever standard output exists is parsed, and the
            // parser handles blank output.
            return _dotNetRuntimesParser.Parse(output.StandardOutput);
        }
    }
}
