namespace DorroRio.Communication.Security
{
    using System.Collections.Generic;
    using System.Security.Cryptography.X509Certificates;
    using DorroRio.Attributes;
    using DorroRio.Communication.Internal.CommandObjects;
    using DorroRio.Security.KeyExchange;

    /// <summary>
    /// Class for requesting a bulk register.
    /// </summary>
    [DataSynchronizationContract(ClientSynchronizationMode.Lite, DatabaseSynchronizationMode.ClientAndServerside)]
    public class BulkRegisterInfo : IBulkRegisterInfo
    {
        /// <summary>
        /// Gets or sets the ClientGuid.
        /// </summary>
        [DataSynchronizationMember]
        public string ClientGuid { get; set; }

        /// <summary>
        /// Gets or sets the PublicKey.
        /// </summary>
        [DataSynchronizationMember]
        public string PublicKey { get; set; }

        /// <summary>
        /// Gets or sets the ShouldRotate.
        /// </summary>
        [DataSynchronizationMember]
        public bool ShouldRotate { get; set; }

        /// <summary>
        /// Gets or sets the Descriptor.
        /// </summary>
        [DataSynchronizationMember]
        public string Descriptor { get; set; }

        /// <summary>
        /// Gets or sets the AppMnemonics.
        /// </summary>
        [DataSynchronizationMember]
        public IList<string> AppMnemonics { get; set; }

        /// <summary>
        /// Gets or sets PreventEcfAutoKeyRotation.
        /// </summary>
        [DataSynchronizationMember]
        public bool PreventEcfAutoKeyRotation { get; set; }
    }
}
