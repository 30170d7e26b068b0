using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication
{
    /// <summary>
    /// Defines a type of exception that occurred while opening a connection to the Epic Cache Framework.
    /// </summary>
    [Serializable]
    public class EcfConnectionException : EcfException
    {
        #region Public properties

        /// <summary>
        /// The name of the host for the environment from which this exception was generated.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string HostName
        {
            get;
            private set;
        }

        /// <summary>
        /// The port the host is listening on for the environment connection configuration.
        /// </summary>
        public int Port
        {
            get;
            private set;
        }

        /// <summary>
        /// The process identifier for the server job executing the command which caused the exception.
        /// </summary>
        public string ServerProcessId
        {
            get;
            private set;
        }

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the EcfConnectionException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        internal EcfConnectionException(string message, string hostName, int port)
            : this(message, hostName, port, null, null, null)
        { }

        /// <summary>
        /// Initializes a new instance of the EcfConnectionException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        internal EcfConnectionException(string message, string hostName, int port, string serverProcessId)
            : this(message, hostName, port, serverProcessId, null, null)
        { }

        /// <summary>
        /// Initializes a new instance of the EcfConnectionException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="innerException">An inner exception of the generated exception (or null if there is none).</param>
        internal EcfConnectionException(string message, string hostName, int port, Exception innerException)
            : this(message, hostName, port, null, innerException)
        { }

        /// <summary>
        /// Initializes a new instance of the EcfConnectionException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        /// <param name="innerException">An inner exception of the generated exception (or null if there is none).</param>
        internal EcfConnectionException(string message, string hostName, int port, string serverProcessId, Exception innerException)
            : this(message, hostName, port, serverProcessId, innerException, null)
        { }

        /// <summary>
        /// Initializes a new instance of the EcfConnectionException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="innerException">An inner exception of the generated exception (or null if there is none).</param>
        /// <param name="exceptionReason">Indicates the reason the connection failed.</param>
        internal EcfConnectionException(string message, string hostName, int port, Exception innerException, string exceptionReason)
            : this(message, hostName, port, null, innerException, exceptionReason)
        { }

        /// <summary>
        /// Initializes a new instance of the EcfConnectionException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        /// <param name="exceptionReason">Indicates the reason the connection failed.</param>
        internal EcfConnectionException(string message, string hostName, int port, string serverProcessId, string exceptionReason)
            : this(message, hostName, port, serverProcessId, null, exceptionReason)
        { }

        /// <summary>
        /// Initializes a new instance of the EcfConnectionException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="hostName">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        /// <param name="innerException">An inner exception of the generated exception (or null if there is none).</param>
        /// <param name="exceptionReason">Indicates the reason the connection failed.</param>
        internal EcfConnectionException(string message, string hostName, int port, string serverProcessId, Exception innerException, string exceptionReason)
            : base(message, innerException, exceptionReason)
        {
            // The base constructor receives the message, the inner exception and the reason; this
            // class keeps only the host, port and process id.
            HostName = hostName;
            Port = port;
            ServerProcessId = serverProcessId;
        }

        #endregion

        #region Implementation of ISerializable

        /// <summary>Initializes a new instance of the <see cref="EcfConnectionException"/> class.</summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"/> parameter is null. </exception>
        /// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). </exception>
        /// <filterpriority>2</filterpriority>
        /// <PermissionSet>
        ///   <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1"/>
        ///   <IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" PathDiscovery="*AllFiles*"/>
        /// </PermissionSet>
        [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
        internal EcfConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key names "hostName", "port" and "serverProcessId" must match GetObjectData, or
            // deserialization throws. Derived classes call this constructor, which is why it is
            // internal rather than private.
            if (info != null)
            {
                HostName = info.GetString("hostName");
                Port = info.GetInt32("port");
                ServerProcessId = info.GetString("serverProcessId");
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
            // The base data is written first and the keys are added after it; EcfServerException
            // adds its own key on top of these.
            base.GetObjectData(info, context);
            if (info != null)
            {
                info.AddValue("hostName", HostName);
                info.AddValue("port", Port);
                info.AddValue("serverProcessId", ServerProcessId);
            }
        }

        #endregion
    }
}
