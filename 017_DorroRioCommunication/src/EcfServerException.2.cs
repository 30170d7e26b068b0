using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace DorroRio.Communication
{
    /// <summary>
    /// Defines an exception that occurred while commmunicating with the Epic Cache Framework server.
    /// </summary>
    [Serializable]
    public sealed class EcfServerException : EcfConnectionException
    {
        #region Public properties

        /// <summary>
        /// The ECF server message explaining the server exception state.
        /// </summary>
        public string ServerMessage
        {
            get;
            private set;
        }

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the EcfServerException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="serverMessage">The ECF server message explaining the server exception state.</param>
        /// <param name="hostname">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        internal EcfServerException(string message, string serverMessage, string hostname, int port, string serverProcessId)
            : this(message, serverMessage, hostname, port, serverProcessId, null)
        { }

        /// <summary>
        /// Initializes a new instance of the EcfServerException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="serverMessage">The ECF server message explaining the server exception state.</param>
        /// <param name="hostname">The name of the host for the environment from which this exception was generated.</param>
        /// <param name="port">The port the host is listening on for the environment connection configuration.</param>
        /// <param name="serverProcessId">The process identifier for the server job executing the command which caused the exception.</param>
        /// <param name="innerException">An inner exception of the generated exception (or null if there is none).</param>
        internal EcfServerException(string message, string serverMessage, string hostname, int port, string serverProcessId, Exception innerException)
            : base(message, hostname, port, serverProcessId, innerException)
        {
            // The base stores no reason, so EcfServerException always has a null exception reason.
            ServerMessage = serverMessage;
        }

        #endregion

        #region Implementation of ISerializable

        /// <summary>Initializes a new instance of the <see cref="EcfServerException"/> class.</summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"/> parameter is null. </exception>
        /// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). </exception>
        /// <filterpriority>2</filterpriority>
        /// <PermissionSet>
        ///   <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1"/>
        ///   <IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" PathDiscovery="*AllFiles*"/>
        /// </PermissionSet>
        private EcfServerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Only the server message is read here; the host, port and process id are restored by
            // the base constructor.
            if (info != null)
            {
                ServerMessage = info.GetString("serverMessage");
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
            // The base call writes the host, port and process id, and "serverMessage" is added
            // after them; the name must match the key read back in the deserializing constructor.
            base.GetObjectData(info, context);
            if (info != null)
            {
                info.AddValue("serverMessage", ServerMessage);
            }
        }
        #endregion
    }
}
