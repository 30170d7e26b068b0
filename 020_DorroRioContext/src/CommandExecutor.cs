/*
 * Runs named server commands over a single connection. That connection is either given at
 * construction or taken from the current context on first use, and then kept. Each overload builds
 * a Command of matching shape, executes it synchronously and hands back a result.
 * IsInternalEnvironment reads the server info of that same connection, and the virtual methods let
 * subclasses replace any call.
 */
using DorroRio.Communication;
using DorroRio.Diagnostics;

namespace DorroRio.Context
{
    public class CommandExecutor
    {
        private Connection _connection;

        #region Constructors
        public CommandExecutor() : this(null) { }

        public CommandExecutor(Connection connection)
        {
            _connection = connection;
        }
        #endregion

        #region Properties
        /// <summary>
        /// When no connection was passed, the first access fetches EpicContext.Current.Connection
        /// and traces its server process ID, and later accesses reuse it. If the context gives
        /// null, each access repeats the fetch.
        /// </summary>
        private Connection Connection
        {
            get
            {
                if (_connection == null)
                {
                    _connection = EpicContext.Current.Connection;
                    TraceWriter.Write("New Connection generated for CommandExecutor");
                    TraceWriter.WriteProperty("CommandExecutor.Connection Server PID", _connection?.ServerInfo?.ProcessId);
                }

                return _connection;
            }
        }

        /// <summary>
        /// Gives false rather than throwing when the connection or its server info is null.
        /// </summary>
        public bool IsInternalEnvironment
        {
            get
            {
                Connection connection = Connection;

                return (connection != null && connection.ServerInfo != null && connection.ServerInfo.IsInternalEnvironment);
            }
        }
        #endregion

        #region Methods

        public virtual void ExecuteCommand(string name)
        {
            Command command = new Command(name, Connection);
            command.Execute();
        }

        public virtual TResponse ExecuteCommand<TResponse>(string name)
        {
            var command = new Command<TResponse>(name, Connection);

            command.Execute();

            var response = command.Response;

            return response;
        }

        /// <summary>
        /// The caller's response object is assigned to the command before Execute, and nothing is
        /// returned.
        /// </summary>
        public virtual void ExecuteCommand<TResponse>(string name, TResponse response)
        {
            var command = new Command<TResponse>(name, Connection)
            {
                Response = response
            };

            command.Execute();
        }

        public virtual TResponse ExecuteCommand<TRequest, TResponse>(string name, TRequest request)
        {
            var command = new Command<TRequest, TResponse>(name, Connection, request);

            command.Execute();

            var response = command.Response;

            return response;
        }

        /// <summary>
        /// Returns the response argument it was given, not a value read back from the command after
        /// execution.
        /// </summary>
        public virtual TResponse ExecuteCommand<TRequest, TResponse>(string name, TRequest request, TResponse response)
        {
            var command = new Command<TRequest, TResponse>(name, Connection)
            {
                Request = request,
                Response = response
            };

            command.Execute();

            return response;
        }

        /// <summary>
        /// Same as the request/response overload, except that RequireUtc is set on the command
        /// before it executes.
        /// </summary>
        public virtual TResponse ExecuteCommandRequireUTC<TRequest, TResponse>(string name, TRequest request)
        {
            Command<TRequest, TResponse> command =
                new Command<TRequest, TResponse>(name, Connection, request)
                {
                    RequireUtc = true
                };

            command.Execute();

            var response = command.Response;

            return response;
        }

        /// <summary>
        /// The reply text comes back through BuildBulkRpc's out parameter.
        /// </summary>
        public virtual string ExecuteBulkRpc(string rpc,  params string[] args)
        {
            string response;

            Connection.BuildBulkRpc(rpc, out response, args);

            return response;
        }

        #endregion
    }
}
