using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents a collection of Communication Objects that can be executed as a collective group.
    /// </summary>
    public sealed class CommandGroup : IDisposable, IEnumerable<Command>
    {
        /// <summary>
        /// Every command is held both here, in insertion order, and in _commandsByName; add and
        /// remove must keep the two in step.
        /// </summary>
        private List<Command> _commands = new List<Command>();
        /// <summary>
        /// Several commands may share a name, so each name maps to a list kept in insertion order.
        /// </summary>
        private Dictionary<string, List<Command>> _commandsByName = new Dictionary<string, List<Command>>();
        private Connection _connection;
        private CommandGroupState _commandGroupState;

        /// <summary>
        /// Points at the first command of the failed chunk, or the command that failed when not
        /// bundling. It is cleared when a removal leaves the group in any state other than
        /// OneFailed, and on Dispose.
        /// </summary>
        private Command _failedCommand;
        /// <summary>
        /// Bundled execution sends at most this many commands per request. GroupResponse has
        /// exactly this many response slots, so the two values must match.
        /// </summary>
        private const int CHUNK = 20;
        /// <summary>
        /// Above this many remaining commands a full chunk is taken; from CHUNK + 1 up to this
        /// value the rest is split into two halves.
        /// </summary>
        private const int DOUBLE_CHUNK = CHUNK * 2;


        /// <summary>
        /// Initializes a new instance of the <see cref="CommandGroup"/> class.
        /// </summary>
        /// <param name="connection">The connection these Commands should use when executed.</param>
        public CommandGroup(Connection connection)
        {
            this._connection = connection;
        }


        /// <summary>
        /// Gets or sets the connection of this <see cref="CommandGroup"/>.
        /// </summary>
        /// <remarks>
        /// This need to be the same connection as the command group executed on.
        /// </remarks>
        public Connection Connection
        {
            get
            {
                return this._connection;
            }
            set
            {
                // Commands are sent while the group is Executing, so swapping the connection then
                // would mix connections within one run.
                if (State == CommandGroupState.Executing)
                {
                    throw new InvalidOperationException(Resources.CommandGroup_ChangeConnectionWhileExecuting);
                }

                this._connection = value;

                // Each command is moved to the new connection so that the same-connection rule of
                // AddCommand and command_ConnectionChanging keeps holding.
                foreach (Command command in this._commands)
                {
                    command.Connection = this._connection;
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="CommandGroupState"/> of this <see cref="CommandGroup"/>.
        /// </summary>
        public CommandGroupState State
        {
            get { return this._commandGroupState; }
        }

        /// <summary>
        /// Gets the <see cref="Command"/> that caused the request data to be rolled back, if any.
        /// </summary>
        /// <remarks>
        /// This can be null if no command caused the request to fail. Usually this means the request timed out.
        /// </remarks>
        public Command FailedCommand
        {
            get { return this._failedCommand; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether RPCs should be executed separately instead of being bundled into a single request.
        /// </summary>
        /// <remarks>
        /// When set to true, all RPC requests will execute as separate request transmitions.
        /// When set to false, all RPC requests will be contained in a single request.
        /// </remarks>
        public bool NoBundling { set; get; }

        //*****************************************************************************
        /// <summary>
        /// Gets all the <see cref="Command"/>s in this group, represented by name as indexer.
        /// </summary>
        /// <param name="commandName">The name of the command group.</param>
        public List<Command> this[string commandName]
        {
            get
            {
                // Returns a copy, so callers cannot change the internal per-name list. An unknown
                // name gives an empty list, never null.
                List<Command> result;
                if (!this._commandsByName.TryGetValue(commandName, out result))
                {
                    return new List<Command>();
                }

                return new List<Command>(result);
            }
        }

        /// <summary>
        /// Creates a <see cref="Command"/> instance.
        /// </summary>
        /// <param name="commandName">Name of the <see cref="Command"/> to Add.</param>
        /// <param name="responseType">Type of the response Object to create.</param>
        /// <returns>The newly constructed <see cref="Command"/>.</returns>
        /// <exception cref="InvalidOperationException">If <paramref name="commandName"/> is null or the <see cref="Command"/> has already been executed.</exception>
        public Command AddCommand(string commandName, Type responseType)
        {
            // Passing null skips the per-command state check, because a command created here has
            // not run yet.
            CheckAddCommandState(null);
            Command command = this._connection.CreateCommand(commandName, responseType);
            AddCommandInternal(command);
            return command;
        }

        /// <summary>
        /// Creates a <see cref="Command"/> instance.
        /// </summary>
        /// <param name="commandName">Name of the <see cref="Command"/> to Add.</param>
        /// <param name="responseObject">Object instance to use as the response Object.</param>
        /// <returns>The newly constructed <see cref="Command"/>.</returns>
        /// <exception cref="InvalidOperationException">If <paramref name="commandName"/> is null or the <see cref="Command"/> has already been executed.</exception>
        public Command AddCommand(string commandName, object responseObject)
        {
            CheckAddCommandState(null);
            Command command = this._connection.CreateCommand(commandName, responseObject);
            AddCommandInternal(command);
            return command;
        }

        /// <summary>
        /// Add a <see cref="Command"/> to this group.
        /// </summary>
        /// <param name="command">The <see cref="Command"/> to add.</param>
        /// <exception cref="InvalidOperationException">If <paramref name="command"/> is null, or an attempt is made to add the <paramref name="command"/> to the group more than once.</exception>
        public void AddCommand(Command command)
        {
            CheckAddCommandState(command);

            // Reference equality is used: only this exact Connection instance is accepted.
            if (!ReferenceEquals(command.Connection, this._connection))
            {
                throw new InvalidOperationException(Resources.CommandGroup_AddButNotSameConnection);
            }

            if (this._commands.Contains(command))
            {
                throw new InvalidOperationException(string.Format(Resources.CommandGroup_AddDuplicateCommand, command.Name));
            }

            AddCommandInternal(command);
        }

        /// <summary>
        /// The ConnectionChanging handler is what vetoes moving a grouped command to another
        /// connection. RemoveCommand detaches it.
        /// </summary>
        private void AddCommandInternal(Command command)
        {
            // Handle Connection Changing Event
            command.ConnectionChanging += new ConnectionChangingEventHandler(command_ConnectionChanging);

            this._commands.Add(command);

            List<Command> existingList;
            if (!this._commandsByName.TryGetValue(command.Name, out existingList))
            {
                existingList = new List<Command>();
                this._commandsByName.Add(command.Name, existingList);
            }

            existingList.Add(command);
        }

        /// <summary>
        /// This check sets the state to AllNotExecuted before the command is actually added, so a
        /// throw after it, such as a duplicate, can leave a group with no commands in that state.
        /// </summary>
        private void CheckAddCommandState(Command command)
        {
            // If the group is already executed, can't add new commands to it
            if (this._commandGroupState != CommandGroupState.NoCommands && this._commandGroupState != CommandGroupState.AllNotExecuted)
            {
                throw new InvalidOperationException(Resources.CommandGroup_AddCommandToExecutedGroup);
            }

            // Or if the command is already executed
            if (command != null && command.State != CommandState.NotExecuted && command.State != CommandState.LockAcquireTimedOut)
            {
                throw new InvalidOperationException(Resources.CommandGroup_AddCommandButAlreadyExecuted);
            }

            // When ever we insert a new command, to a NoCommand, or AllNotExecuted state the state will alway become AllNotExecuted
            this._commandGroupState = CommandGroupState.AllNotExecuted;
        }

        /// <summary>
        /// Remove a <see cref="Command"/> from this group.
        /// </summary>
        /// <param name="command">The <see cref="Command"/> to remove.</param>
        /// <returns>True is the <paramref name="command"/> was removed; else false.</returns>
        /// <exception cref="InvalidOperationException">If group is currently executing.</exception>
        public bool RemoveCommand(Command command)
        {
            return RemoveCommand(command, false);
        }

        /// <summary>
        /// ignoreState is true only from Dispose, which resets the state itself once every command
        /// is gone.
        /// </summary>
        private bool RemoveCommand(Command command, bool ignoreState)
        {
            if (this._commandGroupState == CommandGroupState.Executing)
            {
                throw new InvalidOperationException(Resources.CommandGroup_RemoveCommandDuringExecution);
            }

            // Remove ConnectionChanging event
            command.ConnectionChanging -= new ConnectionChangingEventHandler(command_ConnectionChanging);

            if (!this._commands.Remove(command))
            {
                return false;
            }

            // The command was found in _commands, so its name is known to be in the map; empty
            // name lists are dropped.
            List<Command> commandList = this._commandsByName[command.Name];
            commandList.Remove(command);
            if (commandList.Count == 0)
            {
                this._commandsByName.Remove(command.Name);
            }

            if (ignoreState == false)
            {
                this._commandGroupState = RecalculateStateAfterRemove();
                if (this._commandGroupState != CommandGroupState.OneFailed)
                {
                    this._failedCommand = null;
                }
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the group state from the remaining commands after a removal.
        /// </summary>
        private CommandGroupState RecalculateStateAfterRemove()
        {
            if (this._commands.Count > 0)
            {
                // Removing a command cannot change AllNotExecuted or AllSucceeded while any
                // command remains, so the scan is skipped for those.
                if (this._commandGroupState == CommandGroupState.AllNotExecuted || this._commandGroupState == CommandGroupState.AllSucceeded)
                {
                    return this._commandGroupState;
                }
            }

            // An empty group falls through to NoCommands. One Failed command wins and stops the
            // scan; a mix of not-executed and succeeded gives PartiallySucceeded.
            CommandGroupState result = CommandGroupState.NoCommands;
            foreach (Command command in this._commands)
            {
                switch (command.State)
                {
                    case CommandState.NotExecuted:
                    case CommandState.LockAcquireTimedOut:
                        switch (result)
                        {
                            case CommandGroupState.NoCommands:
                            case CommandGroupState.AllNotExecuted:
                                result = CommandGroupState.AllNotExecuted;
                                break;
                            case CommandGroupState.PartiallySucceeded:
                            case CommandGroupState.AllSucceeded:
                                result = CommandGroupState.PartiallySucceeded;
                                break;
                            default:
                                throw new InvalidOperationException("Invalid intermediate state");
                        }
                        break;
                    case CommandState.Succeeded:
                        switch (result)
                        {
                            case CommandGroupState.NoCommands:
                            case CommandGroupState.AllSucceeded:
                                result = CommandGroupState.AllSucceeded;
                                break;
                            case CommandGroupState.AllNotExecuted:
                            case CommandGroupState.PartiallySucceeded:
                                result = CommandGroupState.PartiallySucceeded;
                                break;
                            default:
                                throw new InvalidOperationException("Invalid intermediate state");
                        }
                        break;
                    case CommandState.Failed:
                        result = CommandGroupState.OneFailed;
                        // This also sets _failedCommand; RemoveCommand clears it afterwards when
                        // the result is not OneFailed.
                        this._failedCommand = command;
                        break;
                }

                if (result == CommandGroupState.OneFailed)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Executes the commands in this group.
        /// </summary>
        /// <exception cref="InvalidOperationException">If this group has already been executed; or if any <see cref="Command"/> in this group ties to another <see cref="Connection"/></exception>
        /// <exception cref="System.TimeoutException">If there is a <see cref="System.IO.IOException"/> during communication.</exception>
        /// <exception cref="UnauthorizedAccessException">If there is a <see cref="System.Security.SecurityException"/> or a <see cref="DorroRio.Security.ClientAccessDeniedException"/> during communication.</exception>
        /// <exception cref="DorroRio.Communication.ClientSideSerializationException">If there is a <see cref="System.Runtime.Serialization.SerializationException"/> or an <see cref="InvalidCastException"/> while decoding the server response.</exception>
        /// <exception cref="DorroRio.Communication.ServerException">If the server encountered any problems with the client-specified Command.</exception>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "By design")]
        public void Execute()
        {
            // -1 waits for the connection lock without a timeout.
            Execute(-1);
        }

        /// <summary>
        /// Executes the commands in this group.
        /// </summary>
        /// <param name="lockAcquireTimeout">Specifies time interval in milliseconds to wait for connection lock acquisition.
        /// Vlaue -1 specifies wait without a timeout, value 0 specifies do not wait at all</param>
        /// <returns>True if execution was successful otherwise false (there is a time-out)</returns>
        /// <exception cref="InvalidOperationException">If this group has already been executed; or if any <see cref="Command"/> in this group ties to another <see cref="Connection"/></exception>
        /// <exception cref="System.TimeoutException">If there is a <see cref="System.IO.IOException"/> during communication.</exception>
        /// <exception cref="UnauthorizedAccessException">If there is a <see cref="System.Security.SecurityException"/> or a <see cref="DorroRio.Security.ClientAccessDeniedException"/> during communication.</exception>
        /// <exception cref="DorroRio.Communication.ClientSideSerializationException">If there is a <see cref="System.Runtime.Serialization.SerializationException"/> or an <see cref="InvalidCastException"/> while decoding the server response.</exception>
        /// <exception cref="DorroRio.Communication.ServerException">If the server encountered any problems with the client-specified Command.</exception>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "By design")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "The command cannot be disposed since it might be reused later.")]
        public bool Execute(int lockAcquireTimeout)
        {
            // Quit if no commands to execute
            if (this._commandGroupState == CommandGroupState.NoCommands)
            {
                throw new InvalidOperationException(Resources.CommandGroup_ExecutedWithNoCommands);
            }

            // Quit if executed beforehand
            if (this._commandGroupState != CommandGroupState.AllNotExecuted && this._commandGroupState != CommandGroupState.LockAcquireTimedOut)
            {
                throw new InvalidOperationException(Resources.CommandGroup_ExecutedPreviously);
            }

            // Set before taking the lock, so Connection, RemoveCommand and adds are refused during
            // the attempt. A lock timeout replaces it with LockAcquireTimedOut.
            this._commandGroupState = CommandGroupState.Executing;
            if (!this._connection.InternalConnection.EnterMonitor(lockAcquireTimeout))
            {
                // The lock was not be acquired within specified timeout
                this._commandGroupState = CommandGroupState.LockAcquireTimedOut;
                return false;
            }

            try
            {
                if (this.NoBundling == true)
                {
                    // Call RPC's with individual Execute commands
                    NoBundleExecute();
                    if (this._commandGroupState == CommandGroupState.OneFailed)
                    {
                        // A failed command does not stop the loop in NoBundleExecute, so this
                        // returns true with OneFailed rather than AllSucceeded.
                        return true;
                    }
                }
                else
                {
                    // Bundle Executes into single multiple RPC's
                    int startIndex = 0;
                    // Read once; the list cannot change mid-run because adds and removes are
                    // refused while Executing.
                    int count = this._commands.Count;

                    while (startIndex < count)
                    {
                        // Calculate grouping count
                        int i = 0;
                        // Remaining commands and chunk size: 45 gives 20; 25 gives 12 then 13; 15
                        // gives 15. So no request holds more than CHUNK, and a short tail after a
                        // full chunk is avoided.
                        int groupCount = count - startIndex;
                        if (groupCount > DOUBLE_CHUNK)
                        {
                            groupCount = CHUNK;
                        }
                        else if (groupCount > CHUNK)
                        {
                            groupCount = groupCount / 2;
                        }

                        // The request payload: Value1 holds the command names and Value2 the
                        // requests, in the same order as the response slots.
                        CommandValues<object, object> requestObject = new CommandValues<object, object>();
                        List<string> commandNames = new List<string>();
                        List<object> requestObjects = new List<object>();
                        requestObject.Value1 = commandNames;
                        requestObject.Value2 = requestObjects;

                        GroupResponse groupResponse = new GroupResponse();

                        int lastIndex = startIndex;
                        while (i < groupCount)
                        {
                            Command command = this._commands[startIndex];
                            commandNames.Add(command.Name);
                            requestObjects.Add(command.Request);

                            // A response object is created up front when a concrete type is known,
                            // so the server result has a typed target in its slot. A plain object
                            // type is left null.
                            if (command.Response == null && command.ResponseType != null && command.ResponseType != typeof(object))
                            {
                                try
                                {
                                    command.Response = Activator.CreateInstance(command.ResponseType);
                                }
                                catch
                                {
                                    // A response that cannot be created marks this command failed
                                    // so the group is left in OneFailed instead of Executing.
                                    command.State = CommandState.Failed;
                                    this._failedCommand = command;
                                    this._commandGroupState = CommandGroupState.OneFailed;
                                    throw;
                                }
                            }

                            // i is the position within this chunk, from 0 to groupCount - 1, so it
                            // always fits GroupResponse's CHUNK slots.
                            groupResponse.SetResponse(i, command.Response);

                            i++;
                            startIndex++;
                        }

                        // One wrapper command carries the whole chunk. Per-command state is
                        // applied afterwards to the range from lastIndex to startIndex.
                        Command groupCommand = new Command(this._connection);
                        groupCommand.Name = "DorroRio.Grouped";
                        groupCommand.Request = requestObject;
                        groupCommand.Response = groupResponse;

                        try
                        {
                            groupCommand.Execute();

                            // If the group command comes back as failed we should stop processing.
                            // This is dependent on the server to set the state correctly.
                            if (groupCommand.State == CommandState.Failed)
                            {
                                SetCommandStates(lastIndex, startIndex, CommandState.Failed);
                                // The server reports failure for the chunk as a whole, so the
                                // chunk's first command is recorded as the failed one. Later
                                // chunks are never sent.
                                this._failedCommand = this._commands[lastIndex];
                                this._commandGroupState = CommandGroupState.OneFailed;
                                return true;
                            }
                        }
                        catch
                        {
                            // If the execute throws make sure we mark all commands as failed so it
                            // is easy for the client to get the failed state.
                            SetCommandStates(lastIndex, startIndex, CommandState.Failed);
                            this._failedCommand = this._commands[lastIndex];
                            this._commandGroupState = CommandGroupState.OneFailed;
                            throw;
                        }
                       
                        SetCommandStates(lastIndex, startIndex, CommandState.Succeeded);
                    }
                }
            }
            finally
            {
                // The lock is released on every path out of the try block, including early returns
                // and exceptions.
                this._connection.InternalConnection.ExitMonitor();
            }

            // Mark group as succeeded if we haven't already marked as failed.
            this._commandGroupState = CommandGroupState.AllSucceeded;
            return true;
        }

        /// <summary>
        /// Runs each command as its own request. A Failed result is recorded but the loop goes on,
        /// so _failedCommand ends up as the last one that failed. A thrown exception stops the
        /// loop.
        /// </summary>
        private void NoBundleExecute()
        {
            foreach (Command command in this._commands)
            {
                try
                {
                    command.Execute();
                    if (command.State == CommandState.Failed)
                    {
                        this._commandGroupState = CommandGroupState.OneFailed;
                        this._failedCommand = command;
                    }
                }
                catch (Exception)
                {
                    this._commandGroupState = CommandGroupState.OneFailed;
                    this._failedCommand = command;
                    throw;
                }
            }
        }

        /// <summary>
        /// Applies the state to commands from index from up to until, excluding until.
        /// </summary>
        private void SetCommandStates(int from, int until, CommandState state)
        {
            for (int i = from; i < until; i++)
            {
                this._commands[i].State = state;
            }
        }

        #region IDisposable Members
        
        /// <summary>
        /// Vetoes moving a grouped command to any connection other than the group's current one.
        /// </summary>
        private void command_ConnectionChanging(object sender, ConnectionChangingEventArgs e)
        {
            if (!ReferenceEquals(e.NewConnection, this._connection))
            {
                e.Disallow = true;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Copy into new collection incase the collection is being modified in the loop
            foreach (Command command in this._commands.ToArray())
            {
                // ignoreState skips the per-removal recalculation. RemoveCommand still throws
                // while the group is Executing.
                RemoveCommand(command, true);
            }

            this._commandGroupState = CommandGroupState.NoCommands;
            this._failedCommand = null;
        }

        #endregion

        #region IEnumerable<Command> implementation

        IEnumerator<Command> IEnumerable<Command>.GetEnumerator()
        {
            return this._commands.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this._commands.GetEnumerator();
        }

        #endregion
    }
}
