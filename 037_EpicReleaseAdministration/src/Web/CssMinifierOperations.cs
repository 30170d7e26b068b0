/*
 * Runs an external CSS minifier once per argument string, captures its output and reports problems
 * through the observable message events. Minify first checks that the executable exists and that
 * arguments were given. It then starts a hidden process for each argument string, collects stdout
 * and stderr lines into shared builders through the two handlers, and waits for the process to
 * exit. Any stderr text or any exception marks the whole run unsuccessful, but the remaining
 * argument strings still run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    public class CssMinifierOperations : AutomationObservableBase
    {
        private readonly string _minifierPath;
        private readonly string[] _argumentStrings;
        private readonly StringBuilder _standardOutputBuilder;
        private readonly StringBuilder _standardErrorBuilder;

        public CssMinifierOperations(string minifierPath, string[] argumentStrings)
        {
            // A blank or null path becomes an empty string, which File.Exists rejects, so a
            // missing path ends in a warning rather than an exception.
            _minifierPath = string.IsNullOrWhiteSpace(minifierPath) ? "" : minifierPath;
            _argumentStrings = (argumentStrings == null) ? new string[0] : argumentStrings;
            _standardOutputBuilder = new StringBuilder();
            _standardErrorBuilder = new StringBuilder();
        }

        public bool Minify()
        {
            return RunInternal();
        }

        private bool RunInternal()
        {
            OnVerbose("Running CSS minifier");
            // This stays true when HasDataNeededToRun fails, so a missing minifier or an empty
            // argument list still makes Minify return true; only errors from a process run set it
            // to false.
            var successful = true;

            if (HasDataNeededToRun())
            {
                OnDebug("CSS minifier location " + _minifierPath);

                foreach (var arguments in _argumentStrings)
                {
                    // Every run shares the two builders, so they are cleared here to keep one
                    // run's output from being blamed on the next.
                    _standardOutputBuilder.Clear();
                    _standardErrorBuilder.Clear();

                    OnDebug("Running CSS minifier with arguments " + arguments);
                    using (var process = new Process())
                    {
                        try
                        {
                            process.StartInfo.CreateNoWindow = true;
                            process.StartInfo.FileName = _minifierPath;
                            process.StartInfo.Arguments = arguments ?? "";
                            process.StartInfo.UseShellExecute = false;
                            process.StartInfo.RedirectStandardError = true;
                            process.StartInfo.RedirectStandardOutput = true;
                            process.OutputDataReceived += StandardOutputHandler;
                            process.ErrorDataReceived += StandardErrorHandler;

                            process.Start();

                            process.BeginOutputReadLine();
                            process.BeginErrorReadLine();

                            // Waiting without a timeout also lets the asynchronous output handlers
                            // finish, so CheckForErrors sees every stderr line.
                            process.WaitForExit();
                            if (CheckForErrors())
                            {
                                successful = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            OnError(Knowledgebase.GetCssMinifierGeneralError(ex.Message, this, _standardOutputBuilder.ToString(), _standardErrorBuilder.ToString()));
                            successful = false;
                        }
                    }
                    OnDebug("CSS minification complete");
                }
            }
            // Reports the number of argument strings, even when no process was started.
            OnDebug(string.Format("{0} minifiers run", _argumentStrings.Length));
            return successful;
        }

        private void StandardOutputHandler(object sendingProcess, DataReceivedEventArgs outLine)
        {
            var lineData = outLine.Data;
            if (!string.IsNullOrEmpty(lineData) && !lineData.StartsWith("Minified", StringComparison.OrdinalIgnoreCase)) // Skip this since it doesn't provide helpful information
            {
                _standardOutputBuilder.AppendLine(lineData);
            }
        }

        private void StandardErrorHandler(object sendingProcess, DataReceivedEventArgs outLine)
        {
            var lineData = outLine.Data;
            if (!string.IsNullOrEmpty(lineData))
            {
                _standardErrorBuilder.AppendLine(lineData);
            }
        }

        private bool CheckForErrors()
        {
            // Failure is judged only by whether any stderr line was captured; a single warning
            // line there fails the run.
            if (string.IsNullOrEmpty(_standardErrorBuilder.ToString()))
            {
                return false;
            }
            OnError(Knowledgebase.GetCssMinifierGeneralError("An error occurred running the CSS minifier.", this, _standardOutputBuilder.ToString(), _standardErrorBuilder.ToString()));
            return true;
        }

        private bool HasDataNeededToRun()
        {
            // The order matters: a missing executable is only a warning and skips the argument
            // check, while an empty argument list is reported as an error.
            if (!File.Exists(_minifierPath))
            {
                OnWarning("No CSS minifier was found at " + _minifierPath + ". Add a CSS minifier and run manually to apply theming.");
                return false;
            }
            if (_argumentStrings.Length == 0)
            {
                OnError(Knowledgebase.GetCssMinifierInvalidParamError(this, string.Empty, string.Empty));
                return false;
            }
            return true;
        }
    }
}
