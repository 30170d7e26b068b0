/*
 * Carries one named request/response exchange bound to a Connection, runs it through
 * Connection.Execute, and records the outcome in State and Exception. Response values are checked
 * against ResponseType when set. When RequestType or ResponseType implements IEcfDynamicObject and
 * its slot is empty, the getter creates the object through a factory that is loaded once by
 * reflection and shared by all commands. Synchronous Execute rethrows failures. The BeginExecute
 * overloads run the same private Execute on a delegate and report either through IAsyncResult and
 * EndExecute or through a completion handler.
 */
using System;
using System.Text;
using System.Collections.Generic;

using DorroRio.Extensions;
using DorroRio.Communication.Properties;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;

namespace DorroRio.Communication
{
	public class Command
	{
		private static readonly object DOFactoryLock = new object();
		private Connection _connection;
		private object _response;
		private object _request;
		private Dictionary<string, object> _contextValues;
		/// <summary>
		/// Stays null if loading failed; s_doFactorySet records that an attempt was made, so the
		/// reflection load is not repeated on every read.
		/// </summary>
		private static IDynamicObjectFactory s_doFactory;
		private static bool s_doFactorySet;

		/// <summary>
		/// Raised by the Connection setter before the change; a handler can set Disallow to block
		/// it.
		/// </summary>
		internal event ConnectionChangingEventHandler ConnectionChanging;

		/// <summary>
		/// A command that expects no response (020's CommandExecutor.ExecuteCommand).
		/// </summary>
		public Command(string name, Connection connection)
			: this(name, connection, (Type)null)
		{
		}

		/// <summary>
		/// A null responseType leaves responses unchecked, so the Response setter then accepts any
		/// value.
		/// </summary>
		public Command(string name, Connection connection, Type responseType)
		{
			if (string.IsNullOrEmpty(name))
				throw new ArgumentNullException("name");
			if (connection == null)
				throw new ArgumentNullException("connection", Resources.Command_ConnectionNotSet);
			this.Name = name;
			this.ResponseType = responseType;
			this._connection = connection;
		}

		internal Command(string name, Connection connection, Type responseType, Type requestType)
		{
			if (string.IsNullOrEmpty(name))
				throw new ArgumentNullException("name");
			if (connection == null)
				throw new ArgumentNullException("connection", Resources.Command_ConnectionNotSet);
			this.Name = name;
			this.ResponseType = responseType;
			this.RequestType = requestType;
			this._connection = connection;
		}

		/// <summary>
		/// ResponseType is taken from the object's runtime type, so passing an instance of a
		/// derived class means later Response values must be assignable to that derived class; a
		/// null object leaves ResponseType unset.
		/// </summary>
		public Command(string name, Connection connection, object responseObject)
		{
			if (string.IsNullOrEmpty(name))
				throw new ArgumentNullException("name");
			if (connection == null)
				throw new ArgumentNullException("connection", Resources.Command_ConnectionNotSet);
			this.Name = name;
			if (responseObject == null)
				this.ResponseType = null;
			else
			{
				this.ResponseType = responseObject.GetType();
				this._response = responseObject;
			}
			this._connection = connection;
		}

		/// <summary>
		/// Leaves Name, ResponseType and RequestType unset.
		/// </summary>
		public Command(Connection connection)
		{
			if (connection == null)
				throw new ArgumentNullException("connection", Resources.Command_ConnectionNotSet);
			this._connection = connection;
		}

		/// <summary>
		/// Internal constructors skip the name and connection checks; Execute throws
		/// InvalidOperationException while no connection is set.
		/// </summary>
		internal Command(string name, Type responseType)
		{
			this.Name = name;
			this.ResponseType = responseType;
		}

		internal Command(string name, object responseObject)
		{
			this.Name = name;
			if (responseObject == null)
				this.ResponseType = null;
			else
			{
				this.ResponseType = responseObject.GetType();
				this._response = responseObject;
			}
		}

		public string Name { get; set; }

		public Connection Connection
		{
			get
			{
				return this._connection;
			}
			// With handlers attached, they see the old and new connection first; if Disallow is
			// true after they run, the setter throws and the connection is unchanged. Null is
			// accepted here, and Execute rejects it later.
			set
			{
				if (ConnectionChanging != null)
				{
					ConnectionChangingEventArgs e = new ConnectionChangingEventArgs(this._connection, value);
					this.ConnectionChanging(this, e);
					if (e.Disallow)
						throw new System.InvalidOperationException(string.Format(Resources.Command_UnableToChangeConnection, this.Name));
				}
				this._connection = value;
			}
		}

		public object Request
		{
			get
			{
				// Created lazily only while the slot is empty, the factory is loaded and
				// RequestType implements IEcfDynamicObject; a null RequestType never triggers
				// creation, since IsAssignableFrom returns false for null. The factory is asked
				// for "<Name>.Request", e.g. "GetOrder.Request" for a command named GetOrder.
				if (this._request == null && Command.DOFactory != null && typeof(IEcfDynamicObject).IsAssignableFrom(this.RequestType))
					this._request = Command.DOFactory.Create(this.Name + ".Request");
				return this._request;
			}
			set
			{
				this._request = value;
			}
		}

		public object Response
		{
			get
			{
				// Same lazy creation for the response, using "<Name>.Response".
				if (this._response == null && Command.DOFactory != null && typeof(IEcfDynamicObject).IsAssignableFrom(this.ResponseType))
					this._response = Command.DOFactory.Create(this.Name + ".Response");
				return this._response;
			}
			set
			{
				// When ResponseType is set, null is accepted only for reference and nullable types
				// and any other value must be assignable to it.
				if (this.ResponseType != null)
				{
					if (value == null)
					{
						// For example, a ResponseType of int rejects null, int? accepts null, and
						// string rejects the value 5 as a mismatch.
						if (this.ResponseType.IsValueType && Nullable.GetUnderlyingType(this.ResponseType) == null)
							throw new System.InvalidOperationException(string.Format(Resources.Command_ResponseNotNullable, this.ResponseType));
					}
					else if (!this.ResponseType.IsAssignableFrom(value.GetType()))
						throw new System.InvalidOperationException(string.Format(Resources.Command_ResponseTypeMismatch, value.GetType(), this.ResponseType));
				}
				this._response = value;
			}
		}

		public Type ResponseType { get; set; }

		public Type RequestType { get; set; }

		public CommandState State { get; internal set; }

        public Exception Exception { get; private set; }

		public string BatchId { get; internal set; }

		public string RequestId { get; set; }

		public bool RequireUtc { get; set; }

		public EncoderFallback EncoderFallback { get; set; }

		/// <summary>
		/// Created on first read, so this property never returns null; ContextValuesInternal
		/// returns null until then, so internal code can test for values without allocating.
		/// </summary>
		public Dictionary<string, object> ContextValues
		{
			get
			{
				if (this._contextValues == null)
					this._contextValues = new Dictionary<string, object>();
				return this._contextValues;
			}
		}

		internal Dictionary<string, object> ContextValuesInternal
		{
			get
			{
				return this._contextValues;
			}
		}

		internal static IDynamicObjectFactory DOFactory
		{
			get
			{
				// The flag test outside the lock keeps later reads lock-free. Any failure to load
				// or cast the factory is swallowed and leaves it null, in which case dynamic
				// objects are not created.
				if (!Command.s_doFactorySet)
				{
					lock (Command.DOFactoryLock)
					{
						if (Command.s_doFactory == null)
						{
							try
							{
								ObjectHandle objectHandle = Activator.CreateInstance("DorroRio.DynamicObjects", "DorroRio.DynamicObjects.DynamicObjectFactory");
								Command.s_doFactory = (IDynamicObjectFactory)objectHandle.Unwrap();
							}
							catch
							{
							}
							Command.s_doFactorySet = true;
						}
					}
				}
				return Command.s_doFactory;
			}
		}

		#region Async Pattern Helper Methods

		public IAsyncResult BeginExecute(AsyncCallback callback, object asyncState)
		{
			// Passes -1 as the lock acquire timeout; Connection.Execute determines what that value
			// means.
			return this.BeginExecute(-1, callback, asyncState);
		}

		public IAsyncResult BeginExecute(int lockAcquireTimeout, AsyncCallback callback, object asyncState)
		{
			Command.ExecuteDelegate executeDelegate = new Command.ExecuteDelegate(this.Execute);
			// No completion handler is passed, so failures are rethrown inside the delegate and
			// surface when EndExecute calls EndInvoke.
			return executeDelegate.BeginInvoke(lockAcquireTimeout, null, callback, asyncState);
		}

		public bool EndExecute(IAsyncResult asyncResult)
		{
			// Accepts only the AsyncResult from the BeginExecute overload above; EndInvoke returns
			// Execute's result, where false means a lock acquire timeout.
			AsyncResult delegateAsyncResult = asyncResult as AsyncResult;
			if (delegateAsyncResult == null)
				throw new InvalidOperationException("asyncResult is not of the type " + typeof(AsyncResult).FullName + ".");
			Command.ExecuteDelegate executeDelegate = delegateAsyncResult.AsyncDelegate as Command.ExecuteDelegate;
			if (executeDelegate == null)
				throw new InvalidOperationException("asyncResult does not have the right AsyncDelegate");
			return executeDelegate.EndInvoke(asyncResult);
		}

		public void BeginExecute(EventHandler<AsyncExecuteCompletedEventArgs> asyncExecuteCompletedHandler)
		{
			this.BeginExecute(asyncExecuteCompletedHandler, -1);
		}

		public void BeginExecute(EventHandler<AsyncExecuteCompletedEventArgs> asyncExecuteCompletedHandler, int lockAcquireTimeout)
		{
			if (asyncExecuteCompletedHandler == null)
				throw new ArgumentNullException("asyncExecuteCompletedHandler");
			// EndInvoke is never called here, so the outcome reaches the caller only through the
			// handler, which runs on the thread-pool thread executing the delegate.
			new Command.ExecuteDelegate(this.Execute).BeginInvoke(lockAcquireTimeout, asyncExecuteCompletedHandler, null, null);
		}

		#endregion Async Pattern Helper Methods

		public void Execute()
		{
			this.Execute(-1);
		}

		public virtual bool Execute(int lockAcquireTimeout)
		{
			return this.Execute(lockAcquireTimeout, null);
		}

		private bool Execute(int lockAcquireTimeout, EventHandler<AsyncExecuteCompletedEventArgs> asyncExecuteCompletedHandler)
		{
			// Clears the previous run's Exception before starting, so a reused command reports
			// only its latest outcome.
			this.Exception = null;
			this.State = CommandState.Executing;
			bool succeeded = false;
			try
			{
				if (this._connection == null)
					throw new InvalidOperationException(Resources.Command_ConnectionNotSet);
				// A false result from Connection.Execute is treated as a lock acquire timeout
				// below.
				if (this._connection.Execute(this, lockAcquireTimeout))
				{
					this.State = CommandState.Succeeded;
					succeeded = true;
				}
			}
			catch (Exception ex)
			{
				this.Exception = ex;
				this.State = CommandState.Failed;
				// Without a handler, the exception is rethrown after being recorded; with one, it
				// is passed to the handler with true as the third argument and false is returned.
				if (asyncExecuteCompletedHandler == null)
					throw;
				else
				{
					asyncExecuteCompletedHandler(this, new AsyncExecuteCompletedEventArgs(this.Response, ex, true));
					return false;
				}
			}
			if (succeeded)
			{
				if (asyncExecuteCompletedHandler != null)
					asyncExecuteCompletedHandler(this, new AsyncExecuteCompletedEventArgs(this.Response, null, true));
				return true;
			}
			// Handler calls pass true as the third argument for success and failure alike, and
			// false only for this timeout case.
			this.State = CommandState.LockAcquireTimedOut;
			if (asyncExecuteCompletedHandler != null)
				asyncExecuteCompletedHandler(this, new AsyncExecuteCompletedEventArgs(this.Response, null, false));
			return false;
		}

		private delegate bool ExecuteDelegate(int lockAcquireTimeout, EventHandler<AsyncExecuteCompletedEventArgs> asyncExecuteCompletedHandler);
	}
}
