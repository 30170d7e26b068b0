/*
 * Pairs one command with a callback for after it runs, a callback for when it fails, and the
 * polling object that both callbacks receive as their first argument.
 */
using System;
using System.Collections.Generic;
using DorroRio.Communication;

namespace DorroRio.Context
{
    internal struct CommandAndCallbacks {
        #region Constructors
        /// <summary>
        /// PollOptions stores one of these per queued command. It calls ErrorDelegate only if
        /// Command throws, then always calls PostCommandDelegate with a one-item list holding
        /// Command.
        /// </summary>
        public CommandAndCallbacks(Command command, Action<ISupportsCommandPolling, List<Command>> postCommandDelegate, Action<ISupportsCommandPolling, Exception> errorDelegate, ISupportsCommandPolling postCommandDelegateArgument)
        {
            Command = command;
            PostCommandDelegate = postCommandDelegate;
            ErrorDelegate = errorDelegate;
            PostCommandDelegateArgument = postCommandDelegateArgument;
        }
        #endregion

        #region Properties

        public Command Command { get; private set; }
        public Action<ISupportsCommandPolling, List<Command>> PostCommandDelegate { get; private set; }
        public Action<ISupportsCommandPolling, Exception> ErrorDelegate { get; private set; }
        public ISupportsCommandPolling PostCommandDelegateArgument { get; private set; }

        #endregion
    }
}
