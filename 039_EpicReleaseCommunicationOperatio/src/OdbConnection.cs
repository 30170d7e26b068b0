using System;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using DorroRio.Communication;
using DorroRio.Communication.Configuration;
using Epic.Release.Security;

namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// A connection to the operational database of one ECF environment, over DorroRio.Communication. Failures of
    /// the server or the connection surface as ApplicationException, which callers catch.
    /// </summary>
    public class OdbConnection : IOdbConnection
    {
        private const string ApplicationName = "Epic.Release";

        private Connection _connection;

        public void Open(OdbEnvironment odbEnvironment)
        {
            if (odbEnvironment == null)
            {
                throw new ArgumentNullException(nameof(odbEnvironment));
            }

            var configuration = new EnvironmentConfig(odbEnvironment.Hostname, odbEnvironment.Port, odbEnvironment.FixedKey, odbEnvironment.Id)
            {
                Name = odbEnvironment.Id,
                TlsPreference = odbEnvironment.TlsPreference.ToEcf(),
                TlsRequireCrl = odbEnvironment.TlsRequireCrl,
                ProxyEnabled = odbEnvironment.EcfProxyEnabled
            };
            if (!string.IsNullOrEmpty(odbEnvironment.TimeZone))
            {
                configuration.TimeZone = odbEnvironment.TimeZone;
            }

            _connection = Run(() => Connection.Create(configuration, null, false, CacheLicensingModel.Basic, ApplicationName), "open a connection to " + odbEnvironment.Id);
        }

        public void Login(string user, string password)
        {
            LoginResult result = Run(() => GetConnection().Login(user, password), "log in as " + user);
            if (result.Result != LoginStatus.Success)
            {
                throw new ApplicationException("Could not log in as " + user + ": " + (result.Errors ?? result.Result.ToString()));
            }
        }

        public bool AuthenticateUser(string user, string password, out string errors)
        {
            try
            {
                LoginResult result = GetConnection().AuthenticateUser(user, password);
                errors = result.Errors;
                return result.Result == LoginStatus.Success;
            }
            catch (EcfException ex)
            {
                errors = ex.Message;
                return false;
            }
        }

        /// <summary>Days until the user's password expires, as the server tells on an authentication that does not log in.</summary>
        public int GetPasswordExpirationDays(string user, string password, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            LoginResult result = Run(() => GetConnection().AuthenticateUser(user, password), "authenticate " + user);
            if (result.Result != LoginStatus.Success)
            {
                throw new ApplicationException("Could not authenticate " + user + ": " + (result.Errors ?? result.Result.ToString()));
            }

            return result.Expiration;
        }

        public IOdbCommand<TRequestType, TResponseType> CreateCommand<TRequestType, TResponseType>(string commandName)
        {
            return CreateCommand<TRequestType, TResponseType>(commandName, false);
        }

        public IOdbCommand<TRequestType, TResponseType> CreateCommand<TRequestType, TResponseType>(string commandName, bool useUtc)
        {
            return new OdbCommand<TRequestType, TResponseType>(NewCommand(commandName, typeof(TResponseType), useUtc));
        }

        public IOdbCommand<TResponseType> CreateCommand<TResponseType>(string commandName)
        {
            return CreateCommand<TResponseType>(commandName, false);
        }

        public IOdbCommand<TResponseType> CreateCommand<TResponseType>(string commandName, bool useUtc)
        {
            return new OdbCommand<object, TResponseType>(NewCommand(commandName, typeof(TResponseType), useUtc));
        }

        public Connection GetConnection()
        {
            return _connection ?? throw new InvalidOperationException("The connection is not open.");
        }

        public void Dispose()
        {
            ((IDisposable)_connection)?.Dispose();
            _connection = null;
        }

        private Command NewCommand(string commandName, Type responseType, bool useUtc)
        {
            Command command = GetConnection().CreateCommand(commandName, responseType);
            command.RequireUtc = useUtc;
            return command;
        }

        internal static T Run<T>(Func<T> action, string what)
        {
            try
            {
                return action();
            }
            catch (EcfException ex)
            {
                // A command the server refused says why in Reason; the message only names the error packet.
                throw new ApplicationException("Could not " + what + ": " + ((ex as EcfCommandException)?.Reason ?? ex.Message), ex);
            }
        }

        /// <summary>A command of the connection; server and connection errors surface as ApplicationException.</summary>
        private sealed class OdbCommand<TRequestType, TResponseType> : IOdbCommand<TRequestType, TResponseType>
        {
            private readonly Command _command;

            public OdbCommand(Command command)
            {
                _command = command;
            }

            public TRequestType Request
            {
                get { return (TRequestType)_command.Request; }
                set { _command.Request = value; }
            }

            public TResponseType Response
            {
                get { return (TResponseType)_command.Response; }
                set { _command.Response = value; }
            }

            public IAsyncResult BeginExecute(AsyncCallback callback, object asyncState)
            {
                return _command.BeginExecute(callback, asyncState);
            }

            public bool EndExecute(IAsyncResult asyncResult)
            {
                return Run(() => _command.EndExecute(asyncResult), "run " + _command.Name);
            }

            public void Execute()
            {
                Run(() => { _command.Execute(); return true; }, "run " + _command.Name);
            }
        }
    }

    /// <summary>Opens connections to environments.</summary>
    public static class OdbConnectionWrapper
    {
        public static IOdbConnection GetConnection(OdbEnvironment environment)
        {
            var connection = new OdbConnection();
            try
            {
                connection.Open(environment);
            }
            catch
            {
                connection.Dispose();
                throw;
            }

            return connection;
        }
    }

    public class DefaultOdbConnectionFactory : IOdbConnectionFactory
    {
        public IOdbConnection Create(OdbEnvironment environment)
        {
            return OdbConnectionWrapper.GetConnection(environment);
        }

        public Task<IOdbConnection> CreateAsync(OdbEnvironment environment, CancellationToken token)
        {
            return Task.Run(() => Create(environment), token);
        }

        public async Task<IOdbConnection> CreateAsync(OdbEnvironment environment, int secondTimeout, CancellationToken token)
        {
            Task<IOdbConnection> connecting = CreateAsync(environment, token);
            if (await Task.WhenAny(connecting, Task.Delay(TimeSpan.FromSeconds(secondTimeout), token)).ConfigureAwait(false) != connecting)
            {
                token.ThrowIfCancellationRequested();
                throw new TimeoutException("No connection to " + environment?.Id + " within " + secondTimeout + " seconds.");
            }

            return await connecting.ConfigureAwait(false);
        }
    }

    /// <summary>An environment and the user who logs in to it.</summary>
    public class EnvironmentLoginConnectionData
    {
        public OdbEnvironment Environment { get; set; }

        public string UserName { get; set; }

        public SecureString Password { get; set; }
    }

    public class DefaultLoggedInOdbConnectionFactory : ILoggedInOdbConnectionFactory
    {
        private readonly IOdbConnectionFactory _connectionFactory = new DefaultOdbConnectionFactory();

        public IOdbConnection Create(EnvironmentLoginConnectionData config)
        {
            IOdbConnection connection = _connectionFactory.Create(config.Environment);
            try
            {
                connection.Login(config.UserName, CredentialHelper.SecureToPlain(config.Password));
            }
            catch
            {
                connection.Dispose();
                throw;
            }

            return connection;
        }

        public Task<IOdbConnection> CreateAsync(EnvironmentLoginConnectionData config, CancellationToken token)
        {
            return Task.Run(() => Create(config), token);
        }

        public async Task<IOdbConnection> CreateAsync(EnvironmentLoginConnectionData config, int secondTimeout, CancellationToken token)
        {
            Task<IOdbConnection> connecting = CreateAsync(config, token);
            if (await Task.WhenAny(connecting, Task.Delay(TimeSpan.FromSeconds(secondTimeout), token)).ConfigureAwait(false) != connecting)
            {
                token.ThrowIfCancellationRequested();
                throw new TimeoutException("No connection to " + config.Environment?.Id + " within " + secondTimeout + " seconds.");
            }

            return await connecting.ConfigureAwait(false);
        }
    }

    /// <summary>Runs one command on a connection and returns its response.</summary>
    public class CommandRunner : ICommandRunner
    {
        public TOutput RunCommand<TInput, TOutput>(string commandName, TInput input, IOdbConnection connection)
        {
            IOdbCommand<TInput, TOutput> command = connection.CreateCommand<TInput, TOutput>(commandName);
            command.Request = input;
            command.Execute();
            return command.Response;
        }

        public TOutput RunCommand<TOutput>(string commandName, IOdbConnection connection)
        {
            IOdbCommand<TOutput> command = connection.CreateCommand<TOutput>(commandName);
            command.Execute();
            return command.Response;
        }
    }

    public class OdbEnvironmentFactory : IOdbEnvironmentFactory
    {
        public OdbEnvironment Create(IOdbEnvironmentInput input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            return new OdbEnvironment(input.Id, input.Hostname, input.Port, input.FixedKey, input.TimeZone, input.TlsPreference, input.TlsRequireCrl, input.EcfProxyEnabled);
        }
    }
}
