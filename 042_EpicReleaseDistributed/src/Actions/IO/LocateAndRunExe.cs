/*
 * Runs an executable whose path is resolved at run time, and reports the outcome as a distributed
 * operation result. Execute works through fixed steps: an optional condition may skip the run, a
 * locator resolves the path, and arguments come from the model or an evaluator. Empty arguments
 * are then checked against the fallback flag before the process is started in the executable's own
 * folder. Each evaluator and the process runner is subscribed only for the length of its call, so
 * their messages pass through this operation's observers.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData.Conditions;
using Epic.Release.Distributed.ActionData.Locators;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.IO;
using Epic.Release.Threading.Processes;
using System;

namespace Epic.Release.Distributed.Actions.IO
{
    internal class LocateAndRunExe : ObservableOperationBase<IDistributedOperationResult>
    {
        private readonly LocateAndRunExeModel _model;
        private readonly IFileSystemInfoFactory _fileInfo;
        private readonly IProcessRunner _processRunner;

        /// <summary>
        /// Uses the real file system and process runner; the internal constructor lets other
        /// implementations be supplied.
        /// </summary>
        public LocateAndRunExe(LocateAndRunExeModel model) : this(model, new SystemFileSystemInfoFactory(), new ProcessRunner())
        {
        }

        internal LocateAndRunExe(LocateAndRunExeModel model, IFileSystemInfoFactory fileInfo, IProcessRunner processRunner)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _fileInfo = fileInfo ?? throw new ArgumentNullException(nameof(fileInfo));
            _processRunner = processRunner ?? throw new ArgumentNullException(nameof(processRunner));
        }

        /// <summary>
        /// Locate and run an EXE with a given set of parameters
        /// </summary>
        public override IDistributedOperationResult Execute()
        {
            // A skipped run counts as a plain success, with no status set.
            if (!ShouldRunBasedOnCondition())
            {
                return new DistributedOperationResult();
            }

            string exePath = LocateExecutablePath();
            if (string.IsNullOrWhiteSpace(exePath))
            {
                // The locator fallback flag becomes the result status whether LocateExecutablePath
                // logged it as verbose or as an error.
                return new DistributedOperationResult { Status = _model.EmptyLocatorDataFallbackFlag };
            }

            // Resolving the file first gives the full path to run and the directory to use as the
            // working directory.
            IFileInfo exeFile = _fileInfo.GetFile(exePath);
            string commandArguments = GetCommandArguments();
            if (!ValidateCommandArguments(commandArguments))
            {
                // Only the AwaitingAction and Error flags reach this branch, because every other
                // case is validated as true.
                return new DistributedOperationResult { Status = _model.EmptyArgumentsFallbackFlag };
            }

            // The subscription is disposed when Run returns, so runner output is forwarded only
            // during the run.
            using (SubscribeTo(_processRunner))
            {
                _processRunner.Run(new ProcessRunnerInput(exeFile.FullName)
                {
                    CommandArgs = commandArguments,
                    Timeout = TimeSpan.FromSeconds(180),
                    WorkingDirectoryPath = exeFile.DirectoryName
                });
            }

            OnVerbose("Executable run completed.");
            return new DistributedOperationResult();
        }

        /// <summary>
        /// Check and return true if the action should execute based on condition evaluation,
        /// false if action is unnecessary
        /// </summary>
        private bool ShouldRunBasedOnCondition()
        {
            if (_model.ConditionData == null)
            {
                return true;
            }

            var conditionEvaluator = new ConditionEvaluator(_model.ConditionData);
            using (SubscribeTo(conditionEvaluator))
            {
                bool condition = conditionEvaluator.Execute();
                // The run is skipped whenever the condition equals the opposite of
                // InvertConditionData. For example, with Invert false and a true condition it is
                // skipped, and with Invert true and a false condition it is skipped. Otherwise it
                // runs.
                if (_model.InvertConditionData && !condition)
                {
                    OnVerbose("Condition returned false - no executable run needed");
                    return false;
                }

                if (condition && !_model.InvertConditionData)
                {
                    OnVerbose("Condition returned true - no executable run needed");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Locate and return the path of the exe
        /// </summary>
        private string LocateExecutablePath()
        {
            LocatorEvaluator locatorEvaluator = new LocatorEvaluator(_model.LocatorData);
            string exePath;
            using (SubscribeTo(locatorEvaluator))
            {
                exePath = locatorEvaluator.Execute();
            }

            if (string.IsNullOrWhiteSpace(exePath))
            {
                // AwaitingAction treats an unresolved path as temporary and logs it only as
                // verbose. Any other flag reports an error carrying the empty path.
                if (_model.EmptyLocatorDataFallbackFlag is DistributedActionStatus.AwaitingAction)
                {
                    OnVerbose("EXE path cannot currently be resolved.");
                }
                else
                {
                    OnError(new ErrorData(new Exception("EXE path cannot be resolved"), string.Empty, ErrorDataType.Instance, exePath));
                }
            }

            return exePath;
        }

        /// <summary>
        /// Return the command arguments based on model configuration
        /// </summary>
        private string GetCommandArguments()
        {
            if (_model.ArgumentsData == null)
            {
                // Without ArgumentsData the static Arguments string is used as is, possibly null
                // or empty, and ValidateCommandArguments decides what that means.
                return _model.Arguments;
            }

            var commandArgsEvaluator = new CommandArgumentEvaluator(_model.ArgumentsData);
            using (SubscribeTo(commandArgsEvaluator))
            {
                return commandArgsEvaluator.Execute();
            }
        }

        /// <summary>
        /// Check if the command argument is empty and returned status model configuration
        /// </summary>
        private bool ValidateCommandArguments(string commandArgs)
        {
            // Only null or empty counts here, so whitespace-only arguments pass. With no fallback
            // flag set, empty arguments are accepted and the executable runs without them.
            if (string.IsNullOrEmpty(commandArgs) && _model.EmptyArgumentsFallbackFlag.HasValue)
            {
                switch (_model.EmptyArgumentsFallbackFlag)
                {
                    case DistributedActionStatus.AwaitingAction:
                        OnVerbose("Arguments cannot currently be resolved.");
                        return false;
                    case DistributedActionStatus.Error:
                        OnError(new ErrorData(new Exception("Command arguments could not be resolved."), string.Empty, ErrorDataType.Value, commandArgs));
                        return false;
                    // Flags other than AwaitingAction and Error let the run continue with empty
                    // arguments.
                    default:
                        return true;
                }
            }

            return true;
        }
    }
}
