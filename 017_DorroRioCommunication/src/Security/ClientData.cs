namespace DorroRio.Communication.Security
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data structure to hold data returned from the server.
    /// </summary>
    [DataContract]
    public class ClientData
    {
        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        [DataMember]
        public string Guid { get; set; }

        /// <summary>
        /// Gets or sets the list of app mnemonic(s).
        /// </summary>
        [DataMember]
        public List<string> ApplicationMnemonics { get; set; }

        /// <summary>
        /// Gets or sets the list of app context number(s).
        /// </summary>
        [DataMember]
        public List<int> ApplicationContexts { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [DataMember]
        public int Type { get; set; }

        /// <summary>
        /// Gets or sets the shadow DB node.
        /// </summary>
        [DataMember]
        public string ShadowDatabaseNode { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to prevent auto rotation.
        /// </summary>
        [DataMember]
        public bool PreventAutoRotation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this GUID is active.
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the current key expiration date.
        /// </summary>
        [DataMember]
        public DateTime? CurrentKeyExpiration { get; set; }

        /// <summary>
        /// Gets or sets the previous key expiration date.
        /// </summary>
        [DataMember]
        public DateTime? PreviousKeyExpiration { get; set; }
    }
}
