namespace DorroRio.Communication.Security
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using DorroRio.Attributes;
    using DorroRio.Communication.Internal.CommandObjects;

    /// <summary>
    /// Object for wrapping the various EKI method calls so callers
    /// can make the specific calls easily.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class EkiMethodsWrapper
    {
        /// <summary>
        /// Every command built by this wrapper runs on this one connection; it is not checked for
        /// null here.
        /// </summary>
        private readonly Connection _connection;

        /// <summary>
        /// Initializes a new instance of the <see cref="EkiMethodsWrapper"/> class.
        /// </summary>
        /// <param name="connection">
        /// The connection.
        /// </param>
        public EkiMethodsWrapper(Connection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// The get expiration instants for GUIDs.
        /// </summary>
        /// <param name="clientGuids">
        /// The client GUIDs.
        /// </param>
        /// <returns>
        /// The <see cref="IGetExpInstantsForGuidsResult"/>.
        /// </returns>
        public IGetExpInstantsForGuidsResult GetExpInstantsForGuids(IReadOnlyList<string> clientGuids)
        {
            // This query reuses RevokeKeysForGuidsRequest as its request shape; only the command
            // name sets it apart from the revoke calls.
            Command<RevokeKeysForGuidsRequest, GetExpInstantsForGuidsResponse> cmd = new Command<RevokeKeysForGuidsRequest, GetExpInstantsForGuidsResponse>("DorroRio.Communication.GetExpInstsForGuids", _connection)
            {
                Request = new RevokeKeysForGuidsRequest()
                {
                    ClientGuids = clientGuids,
                },
                RequireUtc = true,
            };

            // The two query methods set RequireUtc; the register, revoke and update methods leave
            // it at its default.
            cmd.Execute();

            return cmd.Response;
        }

        /// <summary>
        /// The get GUID data.
        /// </summary>
        /// <param name="clientGuids">
        /// The client GUIDs.
        /// </param>
        /// <returns>
        /// The <see cref="IGetGuidDataResult"/>.
        /// </returns>
        public IGetGuidDataResult GetGuidData(IReadOnlyList<string> clientGuids)
        {
            Command<GetGuidDataRequest, GetGuidDataResponse> cmd = new Command<GetGuidDataRequest, GetGuidDataResponse>("DorroRio.Communication.GetDataForGuids", _connection)
            {
                Request = new GetGuidDataRequest()
                {
                    ClientGuids = clientGuids,
                },
                RequireUtc = true,
            };

            cmd.Execute();

            return cmd.Response;
        }

        /// <summary>
        /// Registers a bunch of clients at once.
        /// </summary>
        /// <param name="clientsToRegister">
        /// Clients to register.
        /// </param>
        /// <returns>
        /// The results for each of the clients registered.
        /// </returns>
        public IEnumerable<IBulkRegisterResult> BulkRegisterClients(IReadOnlyList<IBulkRegisterInfo> clientsToRegister)
        {
            // Callers may pass any IBulkRegisterInfo implementation, so each entry is copied field
            // by field into BulkRegisterInfo, the type carrying the synchronization attributes. A
            // member added to the interface must be copied here too or it is never sent.
            IList<BulkRegisterInfo> converted = new List<BulkRegisterInfo>();
            // A null list throws here; an empty list still sends a request with no clients.
            foreach (IBulkRegisterInfo bul in clientsToRegister)
            {
                converted.Add(new BulkRegisterInfo()
                {
                    AppMnemonics = bul.AppMnemonics,
                    ClientGuid = bul.ClientGuid,
                    Descriptor = bul.Descriptor,
                    PreventEcfAutoKeyRotation = bul.PreventEcfAutoKeyRotation,
                    PublicKey = bul.PublicKey,
                    ShouldRotate = bul.ShouldRotate,
                });
            }

            Command<BulkRegisterRequest, BulkRegisterResponse> cmd = new Command<BulkRegisterRequest, BulkRegisterResponse>("DorroRio.Communication.BulkRegisterClients", _connection)
            {
                Request = new BulkRegisterRequest()
                {
                    ClientsToRegister = converted,
                },
            };

            cmd.Execute();

            // The result list from the response is returned as is, with no matching against the
            // input entries.
            return cmd.Response.BulkRegistrationResults;
        }

        /// <summary>
        /// The revoke keys for GUIDs.
        /// </summary>
        /// <param name="clientGuids">
        /// The client GUIDs.
        /// </param>
        /// <returns>
        /// The <see cref="IEkiCommandResult"/>.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IEkiCommandResult RevokeKeysForGuids(IReadOnlyList<string> clientGuids)
        {
            // Same request type and GUID list as RevokeGuids, but a different command and a single
            // overall result instead of one per GUID.
            Command<RevokeKeysForGuidsRequest, GenericEkiCommandResponse> cmd = new Command<RevokeKeysForGuidsRequest, GenericEkiCommandResponse>("DorroRio.Communication.RevokeKeysForGuids", _connection)
            {
                Request = new RevokeKeysForGuidsRequest()
                {
                    ClientGuids = clientGuids,
                },
            };

            cmd.Execute();

            return cmd.Response;
        }

        /// <summary>
        /// Revokes a set of guids.
        /// </summary>
        /// <param name="clientGuids">
        /// The client GUIDs.
        /// </param>
        /// <returns>
        /// The results of the command.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IEnumerable<IEkiCommandResultWithGuid> RevokeGuids(IReadOnlyList<string> clientGuids)
        {
            Command<RevokeKeysForGuidsRequest, GenericPerEkiGuidResponse> cmd = new Command<RevokeKeysForGuidsRequest, GenericPerEkiGuidResponse>("DorroRio.Communication.RevokeGuids", _connection)
            {
                Request = new RevokeKeysForGuidsRequest()
                {
                    ClientGuids = clientGuids,
                },
            };

            cmd.Execute();
            // One result per GUID, each carrying its ClientGuid so callers can match results to
            // inputs.
            return cmd.Response.Results;
        }

        /// <summary>
        /// Sets application mnemonics per GUID.
        /// </summary>
        /// <param name="guidAppMnemonicPairs">
        /// The list of GUID and app mnemonic <see cref="GuidAppMnemonicPair" /> pairs.
        /// </param>
        /// <returns>
        /// The per <see cref="IGuidAppMnemonicPair"/> results of the operation.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IEnumerable<IEkiCommandResultWithGuid> UpdateAppMnemonicsPerGuid(IReadOnlyList<IGuidAppMnemonicPair> guidAppMnemonicPairs)
        {
            // Pairs are copied into GuidAppMnemonicPair for the same reason as in
            // BulkRegisterClients; each AppMnemonics list is passed by reference, not copied.
            IList<GuidAppMnemonicPair> converted = new List<GuidAppMnemonicPair>();
            foreach (IGuidAppMnemonicPair gam in guidAppMnemonicPairs)
            {
                converted.Add(new GuidAppMnemonicPair()
                {
                    ClientGuid = gam.ClientGuid,
                    AppMnemonics = gam.AppMnemonics,
                });
            }

            Command<UpdateAppMnemonicsPerGuidRequest, GenericPerEkiGuidResponse> cmd = new Command<UpdateAppMnemonicsPerGuidRequest, GenericPerEkiGuidResponse>("DorroRio.Communication.UpdateAppMnemonicsPerGuid", _connection)
            {
                Request = new UpdateAppMnemonicsPerGuidRequest()
                {
                    GuidAppMnemonicPairs = converted,
                },
            };

            cmd.Execute();

            return cmd.Response.Results;
        }
    }
}
