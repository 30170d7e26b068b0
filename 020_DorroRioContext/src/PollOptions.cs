using System;
using System.Collections.Generic;
using DorroRio.Communication;

namespace DorroRio.Context
{
    /// <summary>
    /// Collects the commands that poll providers register during one tick and runs them one after
    /// another.
    /// </summary>
    public class PollOptions
    {
        #region Member Variables

        private readonly List<CommandAndCallbacks> _commandsAndCallbacks = new List<CommandAndCallbacks>();

        #endregion

        /// <summary>
        /// Command is required; each delegate and the argument may be null.
        /// </summary>
        public virtual void AddECFCommand(Command command, Action<ISupportsCommandPolling, List<Command>> postCommandDelegate, Action<ISupportsCommandPolling, Exception> errorDelegate, ISupportsCommandPolling postCommandDelegateArgument)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            CommandAndCallbacks commandAndCallbacks = new CommandAndCallbacks(command, postCommandDelegate, errorDelegate, postCommandDelegateArgument);

            _commandsAndCallbacks.Add(commandAndCallbacks);
        }

        /// <summary>
        /// Commands run in the order they were added. A failing command never stops the ones after
        /// it, and no exception leaves this method.
        /// </summary>
        internal virtual void ExecuteCommands(Connection pooledConnection)
        {
            foreach (CommandAndCallbacks callbacks in _commandsAndCallbacks)
            {
                try
                {
                    // The pooled connection parameter is not used; each command runs on the
                    // connection it was built with.
                    callbacks.Command.Execute();
                }
                catch (Exception exception)
                {
                    if (callbacks.ErrorDelegate != null)
                    {
                        try
                        {
                            // Call error delegate if there is one.
                            callbacks.ErrorDelegate(callbacks.PostCommandDelegateArgument, exception);
                        }
                        catch
                        {
                            // Don't throw an exception when we are done processing a command.
                        }
                    }
                }

                // Always call post command delegate, delegate should be able to handle is there is an error or not.
                if (callbacks.PostCommandDelegate != null)
                {
                    try
                    {
                        // Called after success and after failure alike, with the single command
                        // wrapped in a new list.
                        callbacks.PostCommandDelegate(callbacks.PostCommandDelegateArgument, new List<Command> {callbacks.Command});
                    }
                    catch (Exception)
                    {
                        // Don't throw an exception when we are done processing a command.
                    }
                }
            }
        }
    }
}
