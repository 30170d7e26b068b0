using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Specifies synchronization behavior for properties between client and server.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class DataSynchronizationMemberAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataSynchronizationMemberAttribute"/> class.
        /// </summary>
        public DataSynchronizationMemberAttribute()
        {
        }

        /// <summary>
        /// Gets or sets <see cref="ClientSynchronizationMode"/> to specify serialization and readonly/sealedness.
        /// </summary>
        /// <remarks>
        /// Must use EmitDefaultValue=true if serializing a reference type to back it with an immediately instanced value, such as collections.
        /// </remarks>
        public ClientSynchronizationMode Client
        {
            get { return this._client; }
            set
            {
                this._client = value;
                // The Set flag records an explicit assignment, even when the assigned value equals
                // the default, so that Ignore can be told apart from "not specified".
                this.ClientSynchronizationModeSet = true;
            }
        }
        /// <summary>
        /// The default is Ignore, so an attribute that never sets Client takes no part in client
        /// synchronisation.
        /// </summary>
        private ClientSynchronizationMode _client = ClientSynchronizationMode.Ignore;
        internal Boolean ClientSynchronizationModeSet { get; private set; }

        /// <summary>
        /// Gets or sets <see cref="DatabaseSynchronizationMode"/>.
        /// </summary>
        public DatabaseSynchronizationMode Database
        {
            get { return this._database; }
            set
            {
                this._database = value;
                this.DatabaseSynchronizationModeSet = true;
            }
        }
        /// <summary>
        /// The default is NotSynchronized; DatabaseSynchronizationModeSet tells an explicit
        /// assignment apart from this default.
        /// </summary>
        private DatabaseSynchronizationMode _database = DatabaseSynchronizationMode.NotSynchronized;
        internal Boolean DatabaseSynchronizationModeSet { get; private set; }

        /// <summary>
        /// Gets or sets <see cref="RetrieveBehavior"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public RetrieveBehavior RetrieveBehavior
        {
            get { return this._retrieveBehavior; }
            set
            {
                this._retrieveBehavior = value;
                this.RetrieveBehaviorSet = true;
            }
        }
        private RetrieveBehavior _retrieveBehavior;
        internal Boolean RetrieveBehaviorSet { get; private set; }

        /// <summary>
        /// Gets or sets <see cref="ClientChangePermissions"/> (not generally recommended).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ClientChangePermissions ClientChangePermissions
        {
            get { return this._clientChangePermissions; }
            set
            {
                // Unlike the other properties, this one keeps no Set flag, so an explicit default
                // cannot be detected.
                this._clientChangePermissions = value;
            }
        }
        private ClientChangePermissions _clientChangePermissions;

        /// <summary>
        /// Gets or sets a combination of flags that filter the way the client will resolve object references.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ClientReferenceResolution ClientReferenceResolution
        {
            get { return this._clientReferenceResolution; }
            set
            {
                this._clientReferenceResolution = value;
                this.ClientReferenceResolutionSet = true;
            }
        }
        private ClientReferenceResolution _clientReferenceResolution;
        internal Boolean ClientReferenceResolutionSet { get; private set; }

        /// <summary>
        /// Gets or sets whether to always serialize a default value to the client; otherwise, only non-default values are serialized
        /// and defaults are assumed if the attribute is not present in the serialized xml.
        /// </summary>
        /// <remarks>
        /// Must use EmitDefaultValue=true if serializing a reference type to back it with an immediately instanced value, such as collections.
        /// </remarks>
        public Boolean EmitDefaultValue
        {
            // The nullable field separates "never set" from an explicit false, while the getter
            // reports both as false.
            get { return this._emitDefaultValue.GetValueOrDefault(); }
            set { this._emitDefaultValue = value; }
        }
        private Boolean? _emitDefaultValue;
        internal Boolean EmitDefaultValueSet { get { return this._emitDefaultValue.HasValue; } }

        /// <summary>
        /// Gets or sets an alternate name to be used in the client object. Used when aliasing properties to fit language naming conventions.
        /// </summary>
        public String ClientMemberName { get; set; }

        /// <summary>
        /// Verify this attribute is being used correctly. If it isn't, an InvalidSetupException is thrown. Calls are only compiled in DEBUG builds.
        /// </summary>
        /// <param name="propertyInfo">The property to be checked with this attribute.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Conditional("DEBUG")]
        public void VerifyAttribute(PropertyInfo propertyInfo)
        {
            // The check fires only when both modes were set explicitly to their defaults; leaving
            // them unset passes.
            if (this.ClientSynchronizationModeSet
                && this.DatabaseSynchronizationModeSet
                && this._client == ClientSynchronizationMode.Ignore
                && this._database == DatabaseSynchronizationMode.NotSynchronized)
            {
                // Because of Conditional("DEBUG"), calls to this method are compiled only into
                // DEBUG builds, so these exceptions never occur in release builds.
                throw new InvalidSetupException(String.Concat(
                    "DataSynchronizationMemberAttribute on ", propertyInfo.ReflectedType.ToString(), " property ", propertyInfo.Name,
                    " should be removed since: Client == Ignore && Database == NotSynchronized"
                ));
            }

            // The same conflict is also rejected in IsPropertyFlagged.
            var notClientSerializableAttribute = propertyInfo.GetCustomAttribute<NotClientSerializableAttribute>();
            if (notClientSerializableAttribute != null)
            {
                throw new InvalidSetupException(String.Concat(
                    "NotClientSerializableAttribute on ", propertyInfo.ReflectedType.ToString(), " property ", propertyInfo.Name,
                    " should not be used with DataSynchronizationMemberAttribute, just set the ClientSynchronizationMode."
                ));
            }
        }
    }
}
