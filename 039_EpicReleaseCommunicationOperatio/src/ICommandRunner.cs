namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// Defines the interface that can be used to run odb commands
    /// </summary>
    public interface ICommandRunner
    {
        /// <summary>
        /// Runs the specified operational database command with the specified input on the specified connection.
        /// <see cref="IOdbCommand{TRequestType, TResponseType}.Request"/> is set to the input
        /// and the value of the <see cref="IOdbCommand{TResponseType}.Response"/> is returned.
        /// </summary>
        /// <typeparam name="TInput">Odb command request packet type</typeparam>
        /// <typeparam name="TOutput">Odb command response packet type</typeparam>
        /// <param name="commandName">Odb command name</param>
        /// <param name="input">Odb command request</param>
        /// <param name="connection">Odb connection to run the command on</param>
        /// <returns></returns>
        TOutput RunCommand<TInput, TOutput>(string commandName, TInput input, IOdbConnection connection);

        /// <summary>
        /// Runs the specified operational database comment service on the specified connection.
        /// The value of <see cref="IOdbCommand{TResponseType}.Response"/> is returned.
        /// </summary>
        /// <typeparam name="TOutput">Odb command response packet type</typeparam>
        /// <param name="commandName">Odb command name</param>
        /// <param name="connection">Odb connection to run the command on</param>
        /// <returns></returns>
        TOutput RunCommand<TOutput>(string commandName, IOdbConnection connection);
    }
}
