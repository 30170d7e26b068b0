namespace DorroRio.Communication.Security
{
    using System.Collections.Generic;
    using DorroRio.Attributes;
    using DorroRio.Communication.Internal.CommandObjects;

    /// <summary>
    /// Holds a client GUID plus the app mnemonics it should use in a form that
    /// can be serialized to send to the server.
    /// </summary>
    [DataSynchronizationContract(ClientSynchronizationMode.Lite, DatabaseSynchronizationMode.Serverside)]
    public class GuidAppMnemonicPair : IGuidAppMnemonicPair
    {
        /// <summary>
        /// Gets or sets the ClientGuid. This is the client GUID that should be changed.
        /// </summary>
        [DataSynchronizationMember]
        public string ClientGuid { get; set; }

        /// <summary>
        /// Gets or sets the AppMnemonics. This is the new list of app mnemonics that the client GUID should be updated to use.
        /// </summary>
        [DataSynchronizationMember]
        public IList<string> AppMnemonics { get; set; }
    }
}
