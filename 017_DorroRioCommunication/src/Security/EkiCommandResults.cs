namespace DorroRio.Communication.Security
{
    using System;
    using DorroRio.Attributes;
    using DorroRio.Communication.Internal.CommandObjects;

    /// <summary>
    /// Result with a guid.
    /// </summary>
    [DataSynchronizationContract(ClientSynchronizationMode.Lite, DatabaseSynchronizationMode.Clientside)]
    internal class EkiResultWithGuid : GenericEkiCommandResponse, IEkiCommandResultWithGuid
    {
        /// <summary>
        /// Gets or sets the ClientGuid.
        /// </summary>
        [DataSynchronizationMember]
        public string ClientGuid { get; set; }
    }

    /// <summary>
    /// Class for communicating the results of a bulk register.
    /// </summary>
    [DataSynchronizationContract(ClientSynchronizationMode.Lite, DatabaseSynchronizationMode.Clientside)]
    internal class BulkRegisterResult : GenericEkiCommandResponse, IBulkRegisterResult
    {
        /// <summary>
        /// Gets or sets the ClientGuid.
        /// </summary>
        [DataSynchronizationMember]
        public string ClientGuid { get; set; }

        /// <summary>
        /// Gets or sets the ShouldRotate.
        /// </summary>
        [DataSynchronizationMember]
        public bool ShouldRotate { get; set; }

        /// <summary>
        /// Gets or sets the ExpirationInstant.
        /// </summary>
        [DataSynchronizationMember]
        public DateTime? ExpirationInstant { get; set; }
    }
}
