/*
 * Groups commands with an optional callback so that many groups run as one batch on the current
 * context's connection. ExecuteCommands adds every group's commands to a single CommandGroup and
 * executes it once. It then calls each group's callback with the shared argument and that group's
 * own commands.
 */
using System;
using System.Collections.Generic;
using DorroRio.Communication;

namespace DorroRio.Context
{
    public class RelatedCommands<T>
    {
        #region Member Variables

        private List<Command> _commands;

        #endregion

        #region Constructors

        /// <summary>
        /// The list is kept by reference, so later changes the caller makes to it show up here.
        /// </summary>
        public RelatedCommands(List<Command> commands)
        {
            _commands = commands;
        }

        public RelatedCommands(Command command)
        {
            Commands.Add(command);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Creates an empty list on first access, so a group built from a null list still
        /// enumerates.
        /// </summary>
        private List<Command> Commands
        {
            get
            {
                _commands = _commands ?? new List<Command>();
                return _commands;
            }
        }

        public Action<T, List<Command>> PostCommandDelegate { get; set; }

        #endregion

        public static void ExecuteCommands(List<RelatedCommands<T>> groupedCommands, T arg)
        {
            CommandGroup commandGroup = new CommandGroup(EpicContext.Current.Connection);

            foreach (RelatedCommands<T> relatedCommand in groupedCommands)
            {
                foreach (Command command in relatedCommand.Commands)
                {
                    commandGroup.AddCommand(command);
                }
            }

            // When no group holds a command, nothing runs and no callback fires.
            if (commandGroup.State == CommandGroupState.Empty)
            {
                return;
            }

            commandGroup.Execute();

            // After all the commands are executed, do all the post command delegates.
            foreach (RelatedCommands<T> relatedCommand in groupedCommands)
            {
                if (relatedCommand?.PostCommandDelegate != null)
                {
                    relatedCommand.PostCommandDelegate.Invoke(arg, relatedCommand.Commands);
                }    
            }
        }
    }
}
