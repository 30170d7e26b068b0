using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication
{
    /// <summary>
    /// Defines an exception that occurred while executing a command in the Epic Cache Framework.
    /// </summary>
    [Serializable]
    public sealed class EcfCommandException : EcfException
    {
        #region Fields

        private string _commandName;
        private string _reason;
        private string _details;
        /// <summary>
        /// Null means the server supplied no error number; this is not the same as error number
        /// zero.
        /// </summary>
        private int? _errorNumber;
        private string _codeLine;
        private string _hostName;
        private int _port;
        private string _serverProcessId;

        #endregion

        #region Public properties

        /// <summary>
        /// The type of the command that caused the server to return an error.
        /// </summary>
        public string CommandName
        {
            get
            {
                return _commandName;
            }
        }

        /// <summary>
        /// The reason the exception was thrown.
        /// </summary>
        public string Reason
        {
            get
            {
                return _reason;
            }
        }

        /// <summary>
        /// The actual Jupiter error number for the error returned by the server.
        /// </summary>
        public int? ErrorNumber
        {
            get
            {
                return _errorNumber;
            }
        }

        /// <summary>
        /// Additional details about the exception.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
        public string AdditionalDetail
        {
            get
            {
                return _details;
            }
        }

        /// <summary>
        /// The code line (from the language-specific code framework method) where the exception occurred.
        /// </summary>
        public string CodeLine
        {
            get
            {
                return _codeLine;
            }
        }

        /// <summary>
        /// The name of the host for the environment from which this exception was generated.
        /// </summary>
        public string HostName
        {
            get
            {
                return _hostName;
            }
        }

        /// <summary>
        /// The port the host is listening on for the environment connection configuration
        /// </summary>
        public int Port
        {
            get
            {
                return _port;
            }
        }

        /// <summary>
        /// The process identifier for the server job executing the command which caused the exception.
        /// </summary>
        public string ServerProcessId
        {
            get
            {
                return _serverProcessId;
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the EcfCommandException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="commandName">The command name related to the exception.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId) : base(message)
        {
            // Reason, details, error number and code line stay null under this overload.
            _commandName = commandName;
            _hostName = hostName;
            _port = port;
            _serverProcessId = serverProcessId;
        }

        /// <summary>
        /// Initializes a new instance of the EcfCommandException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="commandName">The command name related to the exception.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        /// <param name="innerException">An inner exception of the generated exception (or null if there is none).</param>
        internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId, Exception innerException) : base(message, innerException)
        {
            _commandName = commandName;
            _hostName = hostName;
            _port = port;
            _serverProcessId = serverProcessId;
        }

        /// <summary>
        /// Initializes a new instance of the EcfCommandException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="commandName">The command name related to the exception.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        /// <param name="reason">The reason the exception was thrown.</param>
        internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId, string reason) : base(message)
        {
            // Details, error number and code line stay null under this overload.
            _commandName = commandName;
            _hostName = hostName;
            _port = port;
            _serverProcessId = serverProcessId;
            _reason = reason;
        }

        /// <summary>
        /// Initializes a new instance of the EcfCommandException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="commandName">The command name related to the exception.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        /// <param name="reason">The reason the exception was thrown.</param>
        /// <param name="innerException">An inner exception of the generated exception (or null if there is none).</param>
        internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId, string reason, Exception innerException) : base(message, innerException)
        {
            _commandName = commandName;
            _hostName = hostName;
            _port = port;
            _serverProcessId = serverProcessId;
            _reason = reason;
        }

        /// <summary>
        /// Initializes a new instance of the EcfCommandException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="commandName">The command name related to the exception.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        /// <param name="reason">The reason the exception was thrown.</param>
        /// <param name="details">Additional details pertaining to the exception.</param>
        /// <param name="errorNumber">The actual Jupiter error number the exception is based on.</param>
        /// <param name="codeLine">The code line (from the language-specific code framework method) where the exception occurred.</param>
        internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId, string reason, string details, int? errorNumber, string codeLine) : base(message)
        {
            _commandName = commandName;
            _hostName = hostName;
            _port = port;
            _serverProcessId = serverProcessId;
            _reason = reason;
            _details = details;
            _errorNumber = errorNumber;
            _codeLine = codeLine;
        }

        /// <summary>
        /// Initializes a new instance of the EcfCommandException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="commandName">The command name related to the exception.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        /// <param name="reason">The reason the exception was thrown.</param>
        /// <param name="details">Additional details pertaining to the exception.</param>
        /// <param name="errorNumber">The actual Jupiter error number the exception is based on.</param>
        /// <param name="codeLine">The code line (from the language-specific code framework method) where the exception occurred.</param>
        /// <param name="innerException">An inner exception of the generated exception (or null if there is none).</param>
        internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId, string reason, string details, int? errorNumber, string codeLine, Exception innerException) : base(message, innerException)
        {
            _commandName = commandName;
            _hostName = hostName;
            _port = port;
            _serverProcessId = serverProcessId;
            _reason = reason;
            _details = details;
            _errorNumber = errorNumber;
            _codeLine = codeLine;
        }

        #endregion

        #region Implementation of ISerializable

        /// <summary>Initializes a new instance of the <see cref="EcfCommandException"/> class.</summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"/> parameter is null. </exception>
        /// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). </exception>
        /// <filterpriority>2</filterpriority>
        /// <PermissionSet>
        ///   <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1"/>
        ///   <IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" PathDiscovery="*AllFiles*"/>
        /// </PermissionSet>
        [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]    // seal class
        private EcfCommandException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Every key written in GetObjectData is read back here. A key missing from the stream
            // makes SerializationInfo throw SerializationException, so the names in both methods
            // must stay identical.
            if (info != null)
            {
                _commandName = info.GetString("commandName");
                _reason = info.GetString("reason");
                _details = info.GetString("details");
                // The nullable int is read through GetValue so that a missing error number
                // round-trips as null, not as zero.
                _errorNumber = (int?) info.GetValue("errorNumber", typeof (int?));
                _codeLine = info.GetString("codeLine");
                _hostName = info.GetString("hostName");
                _port = info.GetInt32("port");
                _serverProcessId = info.GetString("serverProcessId");
            }
        }

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"/> parameter is a null reference (Nothing in Visual Basic). </exception>
        /// <filterpriority>1</filterpriority>
        /// <PermissionSet>
        ///   <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1"/>
        ///   <IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" PathDiscovery="*AllFiles*"/>
        /// </PermissionSet>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is written first and the derived fields are added after it, matching
            // the order used by the deserializing constructor.
            base.GetObjectData(info, context);
            if (info != null)
            {
                info.AddValue("commandName", _commandName);
                info.AddValue("reason", _reason);
                info.AddValue("details", _details);
                // The nullable value is stored boxed; a null number is written as null.
                info.AddValue("errorNumber", _errorNumber);
                info.AddValue("codeLine", _codeLine);
                info.AddValue("hostName", _hostName);
                info.AddValue("port", _port);
                info.AddValue("serverProcessId", _serverProcessId);
            }
        }

        #endregion
    }
}
