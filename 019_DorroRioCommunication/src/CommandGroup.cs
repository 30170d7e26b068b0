using System;
using System.Collections;
using System.Collections.Generic;

using DorroRio.Communication.Properties;

namespace DorroRio.Communication
{
    /// <summary>
    /// A collection of commands.  When you call Execute on the Command Group,
    /// all of it's commands will execute at the same time as a single request to
    /// the server instead of executing separately
    /// </summary>
    public sealed class CommandGroup : IDisposable, IEnumerable<Command>
    {

        /// <summary>
        /// Commands are kept both in add order and indexed by name; every add and remove must
        /// update both so the name lookup never holds a command that the ordered list does not.
        /// </summary>
        private Connection _connection;
        private CommandGroupState _commandGroupState;
        private List<Command> _commands = new List<Command>();
        private Dictionary<string, List<Command>> _commandsByName = new Dictionary<string, List<Command>>();
        private Command _failedCommand;
        /// <summary>
        /// Largest number of commands sent in one bundled request; it must match the capacity of
        /// GroupResponse, which only has slots Response1 to Response20.
        /// </summary>
        private const int CHUNK = 20;
        /// <summary>
        /// Above this many remaining commands a full chunk of CHUNK is sent; at or below it the
        /// remainder is split into at most two requests.
        /// </summary>
        private const int DOUBLE_CHUNK = 40;

        /// <summary>
        /// Creates a new CommandGroup
        /// </summary>
        /// <param name="connection">The connection to relay all commands through.</param>
        public CommandGroup(Connection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// The Connection object where execution of this command group will occur.
        /// </summary>
        public DorroRio.Communication.Connection Connection
        {
            get
            {
                return _connection;
            }
            set
            {
                // Changing the connection mid-execution would move commands off the connection
                // whose monitor is held.
                if (State == CommandGroupState.Executing)
                {
                    throw new InvalidOperationException(Resources.CommandGroup_ChangeConnectionWhileExecuting);
                }
                _connection = value;
                // Every member must share the group's connection, so each command is moved along
                // with the group.
                foreach (Command command in _commands)
                    command.Connection = _connection;
            }
        }

        /// <summary>
        /// The current state of the Command Group.
        /// </summary>
        public CommandGroupState State
        {
            get
            {
                return _commandGroupState;
            }
        }

        /// <summary>
        /// If one fails, this property references the failed 
        /// command.
        /// </summary>
        public Command FailedCommand
        {
            get
            {
                return _failedCommand;
            }
        }

        /// <summary>
        /// When true, this property indicates to ignore bundling commands (because of compatibility issues). 
        /// Defaults to false.
        /// </summary>
        public bool NoBundling
        {
            get;
            set;
        }

        /// <summary>
        /// Get all commands in this command group with the specified name.  Returns an empty
        /// List if non are found.  Please note that this will return a list regardless of whether the 
        /// Commands have been added to the command group or not.
        /// </summary>
        public List<Command> this[string commandName]
        {
            get
            {
                // A copy is returned so callers cannot alter the group's internal name index; an
                // unknown name gives a new empty list, never null.
                List<Command> commands = null;
                if (!_commandsByName.TryGetValue(commandName, out commands))
                    return new List<Command>();
                return new List<Command>(commands);
            }
        }

        /// <summary>
        /// Adds a command to the group.  A command always added with state
        /// CommandState.NotExecuted
        /// </summary>
        /// <param name="commandName">The name of the Command to add.</param>
        /// <param name="responseType">The type of response from the command.</param>
        /// <returns>The command added to the group.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="commandName"/> is a null reference.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// This CommandGroup is currently executing, or has been
        /// executed without being disposed.
        /// </exception>
        public Command AddCommand(string commandName, Type responseType)
        {
            // Runs before the command is created, so a group in the wrong state fails without
            // creating a command.
            CheckAddCommandState(null);
            Command command = _connection.CreateCommand(commandName, responseType);
            AddCommandInternal(command);
            return command;
        }

        /// <summary>
        /// Adds a command to the group.  A command always added with state
        /// CommandState.NotExecuted
        /// </summary>
        /// <param name="commandName">The name of the Command to add.</param>
        /// <param name="responseObject">The reference of object to receive by ref response data.</param>
        /// <returns>The command added to the group.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="commandName"/> is a null reference.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// This CommandGroup is currently executing, or has been
        /// executed without being disposed.
        /// </exception>
        public Command AddCommand(string commandName, object responseObject)
        {
            CheckAddCommandState(null);
            Command command = _connection.CreateCommand(commandName, responseObject);
            AddCommandInternal(command);
            return command;
        }

        /// <summary>
        /// Adds a command to the group.  A command must have
        /// state CommandState.NotExecuted
        /// </summary>
        /// <param name="command">The command to add.</param>
        /// <exception cref="InvalidOperationException">
        /// This CommandGroup is currently executing, or has been
        /// executed without being disposed.  Or the Command specified
        /// is already a member of another CommandGroup.
        /// </exception>
        public void AddCommand(Command command)
        {
            CheckAddCommandState(command);

            // All commands in a group must share one connection, because execution takes a single
            // monitor and sends one bundled request through it.
            if (command.Connection != _connection)
            {
                throw new InvalidOperationException(Resources.CommandGroup_AddButNotSameConnection);
            }
            // The same command cannot be added twice; it would be sent twice and appear twice
            // under its name.
            if (_commands.Contains(command))
            {
                throw new InvalidOperationException(string.Format(Resources.CommandGroup_AddDuplicateCommand, command.Name));
            }
            AddCommandInternal(command);
        }


        private void AddCommandInternal(Command command)
        {
            // Lets the group veto any later attempt to move this command to a different
            // connection.
            command.ConnectionChanging += new ConnectionChangingEventHandler(command_ConnectionChanging);
            _commands.Add(command);
            List<Command> namedCommands;
            // Several commands may share a name, so each name maps to a list rather than one
            // command.
            if (!_commandsByName.TryGetValue(command.Name, out namedCommands))
            {
                namedCommands = new List<Command>();
                _commandsByName.Add(command.Name, namedCommands);
            }
            namedCommands.Add(command);
        }

        private void CheckAddCommandState(Command command)
        {
            // Commands can only be added before the group has run; any executed or executing state
            // rejects the add.
            if (_commandGroupState != CommandGroupState.NoCommands && _commandGroupState != CommandGroupState.AllNotExecuted)
            {
                throw new InvalidOperationException(Resources.CommandGroup_AddCommandToExecutedGroup);
            }
            if (command != null)
            {
                // A command that timed out waiting for the lock never ran, so it is treated the
                // same as one not yet executed.
                if (command.State != CommandState.NotExecuted && command.State != CommandState.LockAcquireTimedOut)
                {
                    throw new InvalidOperationException(Resources.CommandGroup_AddCommandButAlreadyExecuted);
                }
            }
            // After any successful add, the group holds at least one unexecuted command.
            _commandGroupState = CommandGroupState.AllNotExecuted;
        }

        /// <summary>
        /// Removes a command from the group.
        /// </summary>
        /// <param name="command">The command to remove.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="command"/> is a null reference.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// This CommandGroup is currently executing.
        /// </exception>
        /// <returns><c>true</c> if the command was removed; <c>false</c> otherwise.</returns>
        public bool RemoveCommand(Command command)
        {
            return RemoveCommand(command, false);
        }

        /// <summary>
        /// Removes a command from the group, optionally ignoring state checks.
        /// </summary>
        /// <param name="command">the command to remove from the group</param>
        /// <param name="ignoreState">Ignore Command Group State Check</param>
        /// <returns><c>true</c> if the command was removed; <c>false</c> otherwise.</returns>
        private bool RemoveCommand(Command command, bool ignoreState)
        {
            if (_commandGroupState == CommandGroupState.Executing)
            {
                throw new InvalidOperationException(Resources.CommandGroup_RemoveCommandDuringExecution);
            }
            // The handler is detached before checking membership; for a command not in the group
            // this has no effect.
            command.ConnectionChanging -= new ConnectionChangingEventHandler(command_ConnectionChanging);
            if (!_commands.Remove(command))
            {
                return false;
            }
            // The name entry must exist here because the command was found in the ordered list and
            // both are kept in step.
            List<Command> namedCommands = _commandsByName[command.Name];
            namedCommands.Remove(command);
            // Empty name lists are dropped so the indexer falls back to returning a new empty
            // list.
            if (namedCommands.Count == 0)
            {
                _commandsByName.Remove(command.Name);
            }
            // Dispose passes true because it resets the state itself after removing everything.
            if (!ignoreState)
            {
                _commandGroupState = RecalculateStateAfterRemove();
                if (_commandGroupState != CommandGroupState.OneFailed)
                {
                    // The failed command is only kept while the group is still in the OneFailed
                    // state.
                    _failedCommand = null;
                }
            }
            return true;
        }

        /// <summary>
        /// Derives the group state from the remaining commands after one is removed.
        /// </summary>
        private CommandGroupState RecalculateStateAfterRemove()
        {
            if (_commands.Count > 0)
            {
                // Removing a command from a uniform group leaves it uniform, so no scan is needed;
                // an empty group falls through and becomes NoCommands.
                if (_commandGroupState == CommandGroupState.AllNotExecuted ||
                    _commandGroupState == CommandGroupState.AllSucceeded)
                {
                    return (_commandGroupState);
                }
            }

            // Starts at NoCommands so an empty list yields NoCommands; for example, Succeeded then
            // NotExecuted gives PartiallySucceeded.
            CommandGroupState state = CommandGroupState.NoCommands;
            foreach (Command command in _commands)
            {
                switch (command.State)
                {
                    case CommandState.NotExecuted:
                    case CommandState.LockAcquireTimedOut:
                        switch (state)
                        {
                            case CommandGroupState.NoCommands:
                            case CommandGroupState.AllNotExecuted:
                                state = CommandGroupState.AllNotExecuted; break;
                            case CommandGroupState.PartiallySucceeded:
                            case CommandGroupState.AllSucceeded:
                                state = CommandGroupState.PartiallySucceeded; break;
                            default:
                                // Protect against add of new group state constants
                                throw new InvalidOperationException("Invalid intermediate state");
                        }
                        break;

                    case CommandState.Succeeded:
                        switch (state)
                        {
                            case CommandGroupState.NoCommands:
                            case CommandGroupState.AllSucceeded:
                                state = CommandGroupState.AllSucceeded; break;
                            case CommandGroupState.AllNotExecuted:
                            case CommandGroupState.PartiallySucceeded:
                                state = CommandGroupState.PartiallySucceeded; break;
                            default:
                                // Protect against add of new group state constants
                                throw new InvalidOperationException("Invalid intermediate state");
                        }
                        break;

                    // One failed command decides the group state no matter what follows, and it
                    // becomes the reported failed command.
                    case CommandState.Failed:
                        state = CommandGroupState.OneFailed;
                        _failedCommand = command;
                        break;

                    default:
                        break;
                }
                if (state == CommandGroupState.OneFailed)
                {
                    // There is no other option we can break at this point
                    break;
                }
            }
            return (state);
        }

        /// <summary>
        /// Executes the Command Group.  This will cause the
        /// Command Group and all of it's commands to be in
        /// Execution mode until this procedure returns.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// This CommandGroup is currently executing, or has been
        /// executed without being disposed, or the Command Group does not
        /// have any Commands to execute.
        /// </exception>
        public void Execute()
        {
            Execute(-1);
        }

        /// <summary>
        /// Executes the Command Group.  This will cause the
        /// Command Group and all of it's commands to be in
        /// Execution mode until this procedure returns.
        /// </summary>
        /// <param name="lockAcquireTimeout">The lock acquire timeout in ms. If the lock is not acquired within the timeout (ms), the method returns false to signal that the execution failed.</param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException">
        /// This CommandGroup is currently executing, or has been
        /// executed without being disposed, or the Command Group does not
        /// have any Commands to execute.
        /// </exception>
        public bool Execute(int lockAcquireTimeout)
        {
            // An empty group has nothing to send, so executing it is an error rather than a no-op.
            if (_commandGroupState == CommandGroupState.NoCommands)
            {
                throw new InvalidOperationException(Resources.CommandGroup_ExecutedWithNoCommands);
            }
            // A group can only run once; it may be retried only after the previous attempt timed
            // out waiting for the lock.
            if (_commandGroupState != CommandGroupState.AllNotExecuted && _commandGroupState != CommandGroupState.LockAcquireTimedOut)
            {
                throw new InvalidOperationException(Resources.CommandGroup_ExecutedPreviously);
            }
            // Set before waiting for the lock so Connection setter and RemoveCommand refuse
            // changes while waiting.
            _commandGroupState = CommandGroupState.Executing;
            // -1 from Execute() is passed through as the wait timeout; on failure the group is
            // left retryable and no command state changes.
            if (_connection.InternalConnection.EnterMonitor(lockAcquireTimeout) == false)
            {
                _commandGroupState = CommandGroupState.LockAcquireTimedOut;
                // Waiting for lock timed out
                return false;
            }
            try
            {
                if (NoBundling)
                {
                    NoBundleExecute();
                    // Stops before the final AllSucceeded assignment so a failed state is kept.
                    if (_commandGroupState == CommandGroupState.OneFailed)
                        return true;
                }
                else
                {
                    int fromIndex = 0;
                    int totalLength = _commands.Count;
                    while (fromIndex < totalLength)
                    {
                        int chunkIndex = 0; // Iterates chunk par excellence
                        int chunkLength = totalLength - fromIndex;
                        // Worked example: 45 commands send 20 and then 25; the 25 splits into 12
                        // and 13. 30 commands send 15 and 15, and 20 or fewer go in one request.
                        if (chunkLength > DOUBLE_CHUNK) //  Send chunks of CHUNK instead of sending chunks of around double CHUNK
                            chunkLength = CHUNK;
                        else if (chunkLength > CHUNK)   // Send two equal chunks if chunkLength does not allow to send a full chunkLength
                            chunkLength = chunkLength / 2;

                        // The bundled request carries the list of command names and the list of
                        // request payloads in the same order, so position links each to its
                        // response slot.
                        CommandValues<object, object> requestObject = new CommandValues<object, object>();
                        List<string> commandNames = new List<string>();
                        List<object> requestData = new List<object>();
                        requestObject.Value1 = commandNames;
                        requestObject.Value2 = requestData;
                        GroupResponse responseObject = new GroupResponse();
                        int beginIndex = fromIndex;
                        while (chunkIndex < chunkLength)
                        {
                            Command command = _commands[fromIndex];
                            commandNames.Add(command.Name);
                            requestData.Add(command.Request);
                            // Creates a response instance when none was given, so the server reply
                            // has an object of the declared type to fill; object and null types
                            // are left as is.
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
                                    _failedCommand = command;
                                    _commandGroupState = CommandGroupState.OneFailed;
                                    throw;
                                }
                            }
                            // The slot index is the command's position in this chunk, which is why
                            // a chunk can never hold more than CHUNK commands.
                            responseObject.SetResponse(chunkIndex, command.Response);
                            fromIndex++;
                            chunkIndex++;
                        }
                        // The chunk is sent as one command under a fixed name, carrying all names,
                        // requests and response slots.
                        Command pseudoCommand = new Command(_connection);
                        pseudoCommand.Name = "DorroRio.Grouped";
                        pseudoCommand.Request = requestObject;
                        pseudoCommand.Response = responseObject;
                        try
                        {
                            pseudoCommand.Execute();
                            if (pseudoCommand.State == CommandState.Failed)
                            {
                                // The bundle fails as a whole, so every command in the chunk is
                                // marked failed and the first one in it is reported; earlier
                                // chunks stay succeeded and later ones are not sent.
                                SetCommandStates(beginIndex, fromIndex, CommandState.Failed);
                                _failedCommand = _commands[beginIndex];
                                _commandGroupState = CommandGroupState.OneFailed;
                                return true;
                            }
                        }
                        catch
                        {
                            // An exception marks the current chunk failed before it propagates, so
                            // the group is left in OneFailed instead of Executing.
                            SetCommandStates(beginIndex, fromIndex, CommandState.Failed);
                            _failedCommand = _commands[beginIndex];
                            _commandGroupState = CommandGroupState.OneFailed;
                            throw;
                        }
                        SetCommandStates(beginIndex, fromIndex, CommandState.Succeeded);
                    }
                }
            }
            finally
            {
                // The connection monitor is released on every exit path, including failure returns
                // and exceptions.
                _connection.InternalConnection.ExitMonitor();
            }
            // Only reached when every chunk succeeded; the early returns for failures skip it.
            _commandGroupState = CommandGroupState.AllSucceeded;
            return true;
        }

        /// <summary>
        /// Sends each command as its own request; it does not stop at a failed command, so the last
        /// failure is the one reported.
        /// </summary>
        private void NoBundleExecute()
        {
            foreach (Command command in _commands)
            {
                try
                {
                    command.Execute();
                    if (command.State == CommandState.Failed)
                    {
                        _commandGroupState = CommandGroupState.OneFailed;
                        _failedCommand = command;
                    }
                }
                catch (Exception)
                {
                    _commandGroupState = CommandGroupState.OneFailed;
                    _failedCommand = command;
                    throw;
                }
            }
        }

        private void SetCommandStates(int from, int until, CommandState state)
        {
            for (int idx = from; idx < until; idx++)
            {
                _commands[idx].State = state;
            }
        }

        /// <summary>
        /// Any move of a member command to a connection other than the group's is refused.
        /// </summary>
        private void command_ConnectionChanging(object sender, ConnectionChangingEventArgs e)
        {
            if (e.NewConnection != _connection)
                e.Disallow = true;
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the Command Group.
        /// </summary>
        public void Dispose()
        {
            // remove all items in the group
            foreach (Command command in _commands.ToArray())
            {
                RemoveCommand(command, true);
            }
            _commandGroupState = CommandGroupState.NoCommands;
            _failedCommand = null;
        }

        #endregion

        IEnumerator<Command> IEnumerable<Command>.GetEnumerator()
        {
            return (_commands.GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return (_commands.GetEnumerator());
        }
    }

    /// <summary>
    /// Holds the responses for one bundled request; the serializer reads and writes them through
    /// the fixed members Response1 to Response20.
    /// </summary>
    [DataContract]
    internal class GroupResponse
    {
        private const int CHUNK = 20;
        /// <summary>
        /// Slot count must stay equal to CommandGroup.CHUNK.
        /// </summary>
        private object[] responseList = new object[CHUNK];

        public GroupResponse()
        {
        }

        [DataMember]
        public object Response1
        {
            get
            {
                return GetResponse(0);
            }
            set
            {
                SetResponse(0, value);
            }
        }

        [DataMember]
        public object Response2
        {
            get
            {
                return GetResponse(1);
            }
            set
            {
                SetResponse(1, value);
            }
        }

        [DataMember]
        public object Response3
        {
            get
            {
                return GetResponse(2);
            }
            set
            {
                SetResponse(2, value);
            }
        }

        [DataMember]
        public object Response4
        {
            get
            {
                return GetResponse(3);
            }
            set
            {
                SetResponse(3, value);
            }
        }

        [DataMember]
        public object Response5
        {
            get
            {
                return GetResponse(4);
            }
            set
            {
                SetResponse(4, value);
            }
        }

        [DataMember]
        public object Response6
        {
            get
            {
                return GetResponse(5);
            }
            set
            {
                SetResponse(5, value);
            }
        }

        [DataMember]
        public object Response7
        {
            get
            {
                return GetResponse(6);
            }
            set
            {
                SetResponse(6, value);
            }
        }

        [DataMember]
        public object Response8
        {
            get
            {
                return GetResponse(7);
            }
            set
            {
                SetResponse(7, value);
            }
        }

        [DataMember]
        public object Response9
        {
            get
            {
                return GetResponse(8);
            }
            set
            {
                SetResponse(8, value);
            }
        }

        [DataMember]
        public object Response10
        {
            get
            {
                return GetResponse(9);
            }
            set
            {
                SetResponse(9, value);
            }
        }

        [DataMember]
        public object Response11
        {
            get
            {
                return GetResponse(10);
            }
            set
            {
                SetResponse(10, value);
            }
        }

        [DataMember]
        public object Response12
        {
            get
            {
                return GetResponse(11);
            }
            set
            {
                SetResponse(11, value);
            }
        }

        [DataMember]
        public object Response13
        {
            get
            {
                return GetResponse(12);
            }
            set
            {
                SetResponse(12, value);
            }
        }

        [DataMember]
        public object Response14
        {
            get
            {
                return GetResponse(13);
            }
            set
            {
                SetResponse(13, value);
            }
        }

        [DataMember]
        public object Response15
        {
            get
            {
                return GetResponse(14);
            }
            set
            {
                SetResponse(14, value);
            }
        }

        [DataMember]
        public object Response16
        {
            get
            {
                return GetResponse(15);
            }
            set
            {
                SetResponse(15, value);
            }
        }

        [DataMember]
        public object Response17
        {
            get
            {
                return GetResponse(16);
            }
            set
            {
                SetResponse(16, value);
            }
        }

        [DataMember]
        public object Response18
        {
            get
            {
                return GetResponse(17);
            }
            set
            {
                SetResponse(17, value);
            }
        }

        [DataMember]
        public object Response19
        {
            get
            {
                return GetResponse(18);
            }
            set
            {
                SetResponse(18, value);
            }
        }

        [DataMember]
        public object Response20
        {
            get
            {
                return GetResponse(19);
            }
            set
            {
                SetResponse(19, value);
            }
        }

        /// <summary>
        /// Out-of-range slots read as null rather than throwing.
        /// </summary>
        internal object GetResponse(int num)
        {
            if (num < 0)
            {
                return null;
            }
            if (num >= CHUNK)
            {
                return null;
            }
            return responseList[num];
        }

        /// <summary>
        /// Out-of-range writes are dropped silently.
        /// </summary>
        internal void SetResponse(int num, object obj)
        {
            if (num < 0)
            {
                return;
            }
            if (num >= CHUNK)
            {
                return;
            }
            responseList[num] = obj;
        }

    }
}
