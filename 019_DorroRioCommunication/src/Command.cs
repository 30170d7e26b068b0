using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Text;
using DorroRio;
using DorroRio.Communication.Properties;
using Debug = System.Diagnostics.Debug;
namespace DorroRio.Communication
{
    /// <summary>
    /// A named call sent through a Connection, with an optional request and response object. State
    /// and Exception hold the outcome of the most recent Execute.
    /// </summary>
    public class Command
    {
        /// <summary>
        /// Internal event indicating that the connection is changing as a result of 
        /// a Command.Connection == xxx call.  Used internally for tracking in libraries
        /// that subclass Connection.  This is internal to ensure that the Connection can't be changed
        /// after the command has already started to execute (since we won't know to update the
        /// subclass, e.g. remove it from the pool.)
        /// </summary>
        internal event ConnectionChangingEventHandler ConnectionChanging;
        
        /// <summary>
        /// Constructs a new Command instance with the given <paramref name="responseType"/>
        /// and with a null <see cref="Response"/> value.
        /// </summary>
        /// <param name="name">
        /// The <see cref="Name"/> of the command to be executed.
        /// </param>
        /// <param name="connection">
        /// The <see cref="DorroRio.Communication.Connection"/> the command will be executed on.
        /// </param>
        /// <param name="responseType">
        /// The expected <see cref="Response"/> <see cref="System.Type"/> of the Command.
        /// </param>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="System.InvalidOperationException" />
        public Command(string name, Connection connection, Type responseType)
        {
            // An empty name is rejected with ArgumentNullException, the same as null.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            if (connection == null)
            {
                throw new ArgumentNullException("connection", Resources.Command_ConnectionNotSet);
            }
            this.Name = name;
            this.ResponseType = responseType;
            _connection = connection;
        }

        /// <summary>
        /// Constructs a new Command instance with a null <see cref="Response"/> value.
        /// </summary>
        /// <param name="name">
        /// The <see cref="Name"/> of the command to be executed.
        /// </param>
        /// <param name="connection">
        /// The <see cref="DorroRio.Communication.Connection"/> the command will be executed on.
        /// </param>
        /// <param name="responseType">
        /// The expected <see cref="Response"/> <see cref="System.Type"/> of the Command.
        /// </param>
        /// <param name="requestType">
        /// The expected <see cref="Request"/> <see cref="System.Type"/> of the Command.
        /// </param>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="System.InvalidOperationException" />
        internal Command(string name, Connection connection, Type responseType, Type requestType)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            if (connection == null)
            {
                throw new ArgumentNullException("connection", Resources.Command_ConnectionNotSet);
            }
            this.Name = name;
            this.ResponseType = responseType;
            this.RequestType = requestType;
            _connection = connection;
        }

        /// <summary>
        /// Constructs a new Command instance with a <see cref="Response"/> type and value the same as given
        /// <paramref name="responseObject"/>. 
        /// </summary>
        /// <param name="name">
        /// The <see cref="Name"/> of the command to be executed.
        /// </param>
        /// <param name="connection">
        /// The <see cref="DorroRio.Communication.Connection"/> the command will be executed on.
        /// </param>
        /// <param name="responseObject">
        /// The desired value of the <see cref="Response"/> property of the Command.
        /// </param>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="System.InvalidOperationException" />
        public Command(string name, Connection connection, object responseObject)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            if (connection == null)
            {
                throw new ArgumentNullException("connection", Resources.Command_ConnectionNotSet);
            }
            this.Name = name;
            // A null responseObject leaves ResponseType null, and the Response setter then accepts
            // a value of any type.
            if (responseObject == null)
            {
                this.ResponseType = null;
            }
            else
            {
                this.ResponseType = responseObject.GetType();
                // Set on the field directly; the type check in the setter is not needed because
                // ResponseType was just taken from this object.
                _response = responseObject;
            }
            _connection = connection;
        }

        public Command(Connection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection", Resources.Command_ConnectionNotSet);
            }
            _connection = connection;
        }

        /// <summary>
        /// Constructs a new Command instance with the given <paramref name="responseType"/>
        /// and with a null <see cref="Response"/> value.
        /// </summary>
        /// <param name="name">
        /// The <see cref="Name"/> of the command to be executed.
        /// </param>
        /// <param name="responseType">
        /// The expected <see cref="Response"/> <see cref="System.Type"/> of the Command.
        /// </param>
        internal Command(string name, Type responseType)
        {
            // No validation and no connection. Execute on such a command fails with
            // InvalidOperationException until Connection is set.
            this.Name = name;
            this.ResponseType = responseType;
        }

        /// <summary>
        /// Constructs a new Command instance with a <see cref="Response"/> type and value the same as given
        /// <paramref name="responseObject"/>. 
        /// </summary>
        /// <param name="name">
        /// The <see cref="Name"/> of the command to be executed.
        /// </param>
        /// <param name="responseObject">
        /// The desired value of the <see cref="Response"/> property of the Command.
        /// </param>
        internal Command(string name, object responseObject)
        {
            this.Name = name;
            if (responseObject == null)
            {
                this.ResponseType = null;
            }
            else
            {
                this.ResponseType = responseObject.GetType();
                _response = responseObject;
            }
        }

        /// <summary>
        /// The name of the command to be executed.
        /// </summary>
        public string Name { get; set; }

        private Connection _connection;

        /// <summary>
        /// The <see cref="DorroRio.Communication.Connection"/> the command will be executed on.
        /// </summary>
        public Connection Connection
        {
            get
            {
                return _connection;
            }

            set
            {
                // A handler can veto the change by setting Disallow. The exception is thrown
                // before the field is assigned, so the old connection stays. With no handlers, any
                // value, null included, is accepted.
                if (ConnectionChanging != null)
                {
                    ConnectionChangingEventArgs args = new ConnectionChangingEventArgs(this._connection, value);
                    ConnectionChanging(this, args);
                    if (args.Disallow)
                    {
                        throw new System.InvalidOperationException(String.Format(Resources.Command_UnableToChangeConnection, this.Name));
                    }
                }
                _connection = value;
            }
        }

        private object _request;

        /// <summary>
        /// The request object of the command or null if there is no request parameter.
        /// </summary>
        public object Request
        {
            get
            {
                // Created on first read only when the dynamic object factory loaded and
                // RequestType implements IEcfDynamicObject. The factory key is Name + ".Request".
                // A null RequestType never matches. Setting Request to null makes the next read
                // create a new one.
                if (_request == null && DOFactory != null
                    && typeof(IEcfDynamicObject).IsAssignableFrom(this.RequestType))
                {
                    _request = DOFactory.Create(this.Name + ".Request");
                }
                return _request;
            }
            set
            {
                _request = value;
            }
        }

        private object _response;

        /// <summary>
        /// The response object of the command or null if there is no response parameter.
        /// </summary>
        public object Response
        {
            get
            {
                // Same lazy creation as Request, keyed by Name + ".Response".
                if (_response == null && DOFactory != null
                    && typeof(IEcfDynamicObject).IsAssignableFrom(this.ResponseType))
                {
                    _response = DOFactory.Create(this.Name + ".Response");
                }
                return _response;
            }
            set
            {
                // With no ResponseType every value, null included, is accepted.
                if (this.ResponseType != null)
                {
                    if (value == null)
                    {
                        // Null is refused only for non-nullable value types: with ResponseType int
                        // it throws, with int? it is accepted.
                        if (this.ResponseType.IsValueType && Nullable.GetUnderlyingType(this.ResponseType) == null)
                        {
                            throw new System.InvalidOperationException(String.Format(Resources.Command_ResponseNotNullable, this.ResponseType));
                        }
                    }
                    else if (this.ResponseType.IsAssignableFrom(value.GetType()) == false)
                    {
                        throw new System.InvalidOperationException(String.Format(Resources.Command_ResponseTypeMismatch, value.GetType(), this.ResponseType));
                    }
                }
                _response = value;
            }
        }

        /// <summary>
        /// The type of the response object for the command.
        /// </summary>
        public Type ResponseType { get; set; }

        /// <summary>
        /// The type of the request object for the command. 
        /// </summary>
        public Type RequestType { get; set; }

        /// <summary>
        /// The current state of command execution.
        /// </summary>
        public CommandState State { get; internal set; }

        /// <summary>
        /// The exception, if any, that was raised during command execution.
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// An internal identifier for the batch the command was executed in.
        /// </summary>
        public string BatchId { get; internal set; }

        /// <summary>
        /// A user supplied token identifying the request.
        /// </summary>
        public string RequestId { get; set; }
               
        /// <summary>
        /// Should sent and received DateTimes be in UTC or local time when no explicit Kind is specified?
        /// The default is local. 
        /// </summary>
        public bool RequireUtc { get; set; }        
        /// <summary>
        /// Returns the EcoderFallback property in use by this command, if it has been set.
        /// If EcoderFallback is set to an instance of ExceptionEncoderFallback or
        /// EscapeEncoderFallback then the options specified for these classes will be used
        /// instead when serializing and desrializing DateTime types.
        /// </summary>
        public System.Text.EncoderFallback EncoderFallback { get; set; }

        /// <summary>
        /// A dictionary of client-specified key/value pairs to associate with the command.  
        /// These key/value pairs will be logged.
        /// </summary>
        public Dictionary<string, object> ContextValues
        {
            get
            {
                // Created on first read, so this getter never returns null.
                return _contextValues ?? (_contextValues = new Dictionary<string, object>());
            }
        }
         
        private Dictionary<string, object> _contextValues;

        internal Dictionary<string, object> ContextValuesInternal
        {
            get
            {
                // Returns null when ContextValues has never been read, so internal code can check
                // for values without creating the dictionary.
                return _contextValues;
            }
        }


        #region Methods

        #region Multiple Threading

        public IAsyncResult BeginExecute(AsyncCallback callback, object asyncState)
        {
            // -1 waits indefinitely for the connection lock.
            return BeginExecute(-1, callback, asyncState);
        }

        public IAsyncResult BeginExecute(int lockAcquireTimeout, AsyncCallback callback, object asyncState)
        {
            ExecuteDelegate executeAsync = new ExecuteDelegate(Execute);
            // No completion handler is passed, so a failure is rethrown inside the delegate and
            // surfaces from EndExecute, not from this call.
            return executeAsync.BeginInvoke(lockAcquireTimeout, null, callback, asyncState);
        }

        public bool EndExecute(IAsyncResult asyncResult)
        {
            // Only an IAsyncResult from BeginExecute(int, AsyncCallback, object) passes these
            // checks; the delegate is recovered from it to call EndInvoke.
            System.Runtime.Remoting.Messaging.AsyncResult results = asyncResult as System.Runtime.Remoting.Messaging.AsyncResult;
            if (results == null)
            {
                throw new InvalidOperationException(
                    "asyncResult is not of the type " + typeof(System.Runtime.Remoting.Messaging.AsyncResult).FullName + ".");
            }
            ExecuteDelegate executeAsync = results.AsyncDelegate as ExecuteDelegate;
            if (executeAsync == null)
            {
                throw new InvalidOperationException(
                    "asyncResult does not have the right AsyncDelegate");
            }

            // Returns false when the lock was not acquired in time, and rethrows any exception
            // raised during execution.
            return executeAsync.EndInvoke(asyncResult);
        }

        private delegate bool ExecuteDelegate(int lockAcquireTimeout,
            EventHandler<AsyncExecuteCompletedEventArgs> asyncExecuteCompletedHandler);

        public void BeginExecute(EventHandler<AsyncExecuteCompletedEventArgs> asyncExecuteCompletedHandler)
        {
            BeginExecute(asyncExecuteCompletedHandler, -1);
        }

        public void BeginExecute(EventHandler<AsyncExecuteCompletedEventArgs> asyncExecuteCompletedHandler, int lockAcquireTimeout)
        {
            // The handler is the only way this overload reports a result. It is required so a
            // failure on the worker thread is passed to it, not rethrown.
            if (asyncExecuteCompletedHandler == null)
            {
                throw new System.ArgumentNullException("asyncExecuteCompletedHandler");
            }

            ExecuteDelegate executeAsync = new ExecuteDelegate(Execute);
            // The IAsyncResult is discarded and EndInvoke is never called; the outcome reaches the
            // caller only through the handler.
            executeAsync.BeginInvoke(lockAcquireTimeout, asyncExecuteCompletedHandler, null, null);
        }

        #endregion Multiple Threading

        /// <summary>
        /// Executes the command, waiting indefinitely for exclusive access
        /// to the <see cref="Connection"/> object.
        /// </summary>
        public void Execute()
        {
            Execute(-1);
        }

        /// <summary>
        /// Executes the command with an optional parameter that specifies how 
        /// long, in milliseconds, to wait for exclusive access to the <see cref="Connection"/> object.
        /// 
        /// -1 indicates WaitForever and 0 indicates try once and timeout if failed.
        /// 
        /// </summary>
        public virtual bool Execute(int lockAcquireTimeout)
        {
            // Both BeginExecute paths bind to the private overload directly, so overriding this
            // method changes only the synchronous path.
            return Execute(lockAcquireTimeout, null);
        }

        /// <summary>
        /// Executes the command with an optional parameter that specifies how 
        /// long, in milliseconds, to wait for exclusive access to the <see cref="Connection"/> object.
        /// 
        /// -1 indicates WaitForever and 0 indicates try once and timeout if failed.
        /// 
        /// </summary>
        private bool Execute(int lockAcquireTimeout,
            EventHandler<AsyncExecuteCompletedEventArgs> asyncExecuteCompletedHandler)
        {
            // Cleared first so a re-executed command never shows the previous run's exception or
            // state.
            this.Exception = null;
            this.State = CommandState.Executing;

            try
            {
                if (_connection == null)
                {
                    throw new InvalidOperationException(DorroRio.Communication.Properties.Resources.Command_ConnectionNotSet);
                }
                // A false result from the connection is treated as a lock timeout and handled
                // after the try block.
                if (_connection.Execute(this, lockAcquireTimeout) == true)
                {
                    this.State = CommandState.Succeeded;
                    if (asyncExecuteCompletedHandler != null)
                    {
                        asyncExecuteCompletedHandler(this,
                            new AsyncExecuteCompletedEventArgs(
                                this.Response, null, true));
                    }
                    return true;
                }
            }
            catch (Exception exception)
            {
                this.Exception = exception;
                this.State = CommandState.Failed;
                if (asyncExecuteCompletedHandler == null)
                {
                    // Without a handler the exception goes back to the caller with its stack
                    // intact, after State and Exception have been recorded.
                    throw;
                }
                else
                {
                    asyncExecuteCompletedHandler(this,
                        new AsyncExecuteCompletedEventArgs(
                            this.Response, exception, true));
                    // With a handler the failure is reported through it and the caller sees only
                    // false.
                    return false;
                }
            }

            // Reached only when the lock was not acquired. The handler's third argument is false
            // only in this case; it is true on both success and failure.
            this.State = CommandState.LockAcquireTimedOut;
            if (asyncExecuteCompletedHandler != null)
            {
                asyncExecuteCompletedHandler(this, new AsyncExecuteCompletedEventArgs(
                        this.Response, null, false));
            }
            return false;
        }

        #endregion


        private static object _doFactoryLock = new object();
        internal static IDynamicObjectFactory DOFactory
        {
            get
            {
                // The load is tried at most once per process. After a failed attempt the flag
                // stays set and the factory stays null, so Request and Response are never created
                // automatically.
                if (!_doFactorySet)
                {
                    lock (_doFactoryLock)
                    {
                        if (s_DOFactory == null)
                        {
                            try
                            {
                                // Loaded by assembly and type name, so this library needs no
                                // compile-time reference to the dynamic objects assembly.
                                ObjectHandle handle = Activator.CreateInstance("DorroRio.DynamicObjects", "DorroRio.DynamicObjects.DynamicObjectFactory");
                                s_DOFactory = (IDynamicObjectFactory)handle.Unwrap();
                            }
                            catch
                            {
                                // This will occur if the Dynamic Objects dll does not exist.
                            }
                        }
                        // Set even when loading failed, so later reads skip the lock and the
                        // retry.
                        _doFactorySet = true;
                    }
                }
                return s_DOFactory;
            }
        }

        private static IDynamicObjectFactory s_DOFactory;
        private static bool _doFactorySet = false;

    }
    /// <summary>
    /// Typed wrapper: the constructors fix RequestType and ResponseType from the type arguments,
    /// and the new properties cast the base values.
    /// </summary>
    public class Command<TRequestType, TResponseType> : Command
    {
        /// <summary>
        /// Constructs a new Command instance with a match Request and Response types. 
        /// </summary>
        /// <param name="name">
        /// The <see cref="Command.Name"/> of the command to be executed.
        /// </param>
        /// <param name="connection">
        /// The <see cref="DorroRio.Communication.Connection"/> the command will be executed on.
        /// </param>
        public Command(string name, Connection connection)
            : base(name, connection, typeof(TResponseType), typeof(TRequestType))
        {
        }

        /// <summary>
        /// Constructs a new Command instance with a match Request and Response types,
        /// with the type-safe <see cref="Request"/> set to the given <paramref name="request"/><see cref="TRequestType"/>
        /// object. 
        /// </summary>
        /// <param name="name">
        /// The <see cref="Command.Name"/> of the command to be executed.
        /// </param>
        /// <param name="connection">
        /// The <see cref="DorroRio.Communication.Connection"/> the command will be executed on.
        /// </param>
        /// <param name="request">
        /// The request object to use when executing this command.
        /// </param>
        public Command(string name, Connection connection, TRequestType request)
            : base(name, connection, typeof(TResponseType), typeof(TRequestType))
        {
            Request = request;
        }

        /// <summary>
        /// Constructs a new Command instance with a match Request and Response types,
        /// with the type-safe <see cref="Request"/> set to the given <paramref name="request"/><see cref="TRequestType"/>
        /// object, and a type-safe <see cref="Response"/> of type <see cref="TResponseType"/>
        /// object. 
        /// </summary>
        /// <param name="name">
        /// The <see cref="Command.Name"/> of the command to be executed.
        /// </param>
        /// <param name="connection">
        /// The <see cref="DorroRio.Communication.Connection"/> the command will be executed on.
        /// </param>
        /// <param name="request">
        /// The request object to use when executing this command.
        /// </param>
        /// <param name="response">
        /// The response object to use when executing this command.
        /// </param>
        public Command(string name, Connection connection, TRequestType request, TResponseType response)
            : base(name, connection, typeof(TResponseType), typeof(TRequestType))
        {
            Request = request;
            // Goes through the base setter, so the response is type-checked against TResponseType.
            Response = response;
        }

        /// <summary>
        /// No connection is set; it must be assigned before Execute.
        /// </summary>
        internal Command(string name)
            : base(name, typeof(TResponseType))
        {
        }

        /// <summary>
        /// The request object of the command or null if there is no request parameter.
        /// </summary>
        public new TRequestType Request
        {
            get
            {
                return (TRequestType)base.Request;
            }
            set
            {
                base.Request = value;
            }
        }

        /// <summary>
        /// The response object of the command or null if there is no response parameter.
        /// </summary>
        public new TResponseType Response
        {
            get
            {
                return (TResponseType)base.Response;
            }
            set
            {
                base.Response = value;
            }
        }
    }

    /// <summary>
    /// A wrapper class for executing ECF commands with a <see cref="Response"/>
    /// object and no <see cref="Request"/> object.
    /// </summary>
    /// <typeparam name="TResponseType">The expected type for the response.</typeparam>
    public class Command<TResponseType> : Command<object, TResponseType>
    {
        /// <summary>
        /// Constructs a new Command instance, without initializing the <see cref="Response"/>
        /// object of type <typeparamref name="TResponseType"/>. 
        /// </summary>
        /// <param name="name">
        /// The <see cref="Command.Name"/> of the command to be executed.
        /// </param>
        /// <param name="connection">
        /// The <see cref="DorroRio.Communication.Connection"/> the command will be executed on.
        /// </param>
        public Command(string name, Connection connection)
            : base(name, connection)
        {
        }

    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class CommandExceptionOccurredEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs an instance of the CommandExceptionOccurredEventArgs class
        /// </summary>
        /// <param name="ex">Exception that occurred</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CommandExceptionOccurredEventArgs(Exception ex) : this(ex, String.Empty) { }

        /// <summary>
        /// Constructs an instance of the CommandExceptionOccurredEventArgs class
        /// </summary>
        /// <param name="ex">Exception that occurred</param>
        /// <param name="reason">Reason associated with the exception</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CommandExceptionOccurredEventArgs(Exception ex, string reason)
        {
            this.Exception = ex;
            this.Reason = reason;
            // Only these two exception types and their subclasses are non-fatal. Every other
            // exception, and a null one, counts as fatal.
            if (ex is DorroRio.EcfCommandException)
            {
                this.IsFatal = false;
            }
            else if (ex is DorroRio.Communication.EcfSerializerException)
            {
                this.IsFatal = false;
            }
            else
            {
                this.IsFatal = true;
            }
        }

        /// <summary>
        /// Exception that has occurred
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Exception Exception { get; private set; }

        /// <summary>
        /// Command being executed as exception was thrown
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Command Command { get; internal set; }

        /// <summary>
        /// Indicates whether exception will cause ECF client to terminate
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsFatal { get; private set; }

        /// <summary>
        /// Indicates whether exception has been handled by event handler
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Handled { get; set; }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Reason { get; private set; }
    }
}
