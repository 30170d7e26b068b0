using System;
using System.Linq;
using Epic.Release.ArgumentParsing;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.Install;

namespace Epic.Release.Distributed
{
    /// <summary>
    /// The agent's run: the executer the arguments pick runs to its end, its messages go to the logger, and its
    /// status code (or -1 after an error) is the exit code.
    /// </summary>
    public class Client
    {
        // Values only the install reads.
        private static readonly InstallFlags[] InstallOnlyFlags =
        {
            InstallFlags.V, InstallFlags.VI, InstallFlags.H, InstallFlags.AK, InstallFlags.PK, InstallFlags.G, InstallFlags.IT
        };

        private readonly IAgentInput _input;

        public Client(IAgentInput input)
        {
            _input = input ?? throw new ArgumentNullException(nameof(input));
        }

        /// <summary>
        /// Refuses flags that only the install reads when no install is asked for, and the uninstall's message box
        /// without an uninstall.
        /// </summary>
        public static void ValidateArgs(IParsedArguments arguments)
        {
            if (!arguments.HasFlag(InstallFlags.I))
            {
                var installOnly = InstallOnlyFlags.Where(f => arguments.HasFlag(f)).ToList();
                if (installOnly.Count > 0)
                {
                    throw new ArgumentParsingException($"The flag(s) {string.Join(", ", installOnly)} need the install flag {InstallFlags.I}.");
                }
            }

            if (arguments.HasFlag(InstallFlags.D) && !arguments.HasFlag(InstallFlags.X))
            {
                throw new ArgumentParsingException($"The flag {InstallFlags.D} needs the uninstall flag {InstallFlags.X}.");
            }
        }

        public int Run()
        {
            IExecuter executer = null;
            try
            {
                executer = _input.ExecuterFactory.GetExecuter();
                using (new LoggerObserver(executer, _input.Logger))
                {
                    executer.RunAsync().GetAwaiter().GetResult();
                }

                return executer is IHasStatusCode hasStatusCode ? (int)hasStatusCode.StatusCode : (int)DistributedStatusCode.Success;
            }
            catch (Exception ex)
            {
                _input.Logger.WriteError($"Error running {executer?.ActionDescription ?? "Satellite"}. {ex}");
                return (int)DistributedStatusCode.UnknownError;
            }
        }

        /// <summary>
        /// Writes an executer's errors, warnings and verbose messages to the logger while it runs.
        /// </summary>
        private sealed class LoggerObserver : IDisposable
        {
            private readonly IAutomationObservable _observable;
            private readonly ILogger _logger;

            public LoggerObserver(IAutomationObservable observable, ILogger logger)
            {
                _observable = observable;
                _logger = logger;
                _observable.ErrorLogged += OnError;
                _observable.WarningLogged += OnWarning;
                _observable.VerboseLogged += OnVerbose;
            }

            private void OnError(object sender, MessageEventArgs<ErrorData> e) => _logger.WriteError(e.Message?.ToString());

            private void OnWarning(object sender, MessageEventArgs<ErrorData> e) => _logger.WriteWarning(e.Message?.ToString());

            private void OnVerbose(object sender, MessageEventArgs<string> e) => _logger.WriteMessage(e.Message);

            public void Dispose()
            {
                _observable.ErrorLogged -= OnError;
                _observable.WarningLogged -= OnWarning;
                _observable.VerboseLogged -= OnVerbose;
            }
        }
    }
}
