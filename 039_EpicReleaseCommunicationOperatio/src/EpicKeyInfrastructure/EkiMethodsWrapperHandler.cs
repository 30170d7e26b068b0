using DorroRio.Communication;
using DorroRio.Communication.Security;
using Epic.Release.Text;
using System;
using System.Collections.Generic;

namespace Epic.Release.Communication.OperationalDatabase.EpicKeyInfrastructure
{
    /// <summary>
    /// A handler for the methods wrapper on a connection that has been established already
    /// and is implementing the IOdbConnection interface.
    /// </summary>
    public class EkiMethodsWrapperHandler
    {
        private readonly IOdbConnection _connection;
        private readonly Lazy<EkiMethodsWrapper> _ekiMethodsWrapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="EkiMethodsWrapperHandler"/> class.
        /// This constructor makes the class a little more testable since we can mock if necessary
        /// </summary>
        internal EkiMethodsWrapperHandler(IOdbConnection connection)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            // Nothing touches the connection until the first operation. If the factory throws,
            // Lazy caches that exception, and every later call on this handler rethrows it.
            _ekiMethodsWrapper = new Lazy<EkiMethodsWrapper>(GetEkiMethodsWrapper);
        }

        private EkiMethodsWrapper GetEkiMethodsWrapper()
        {
            // Every operation on this handler shares the one wrapper built here.
            return new EkiMethodsWrapper(_connection.GetConnection());
        }

        /// <summary>
        /// Calls the bulk register operation on all clients passed through. 
        /// The given clients that have the key guids rotated are to have their application mnemonics in EAI updated as well.
        /// MUST have existing connection. Completes successfully but with no results if no clients passed in.
        /// </summary>
        /// <param name="machinesToRegister">The clients to bulk register</param>
        /// <returns>returns an interface containing the main result of the operation that can be used to
        ///     build updated client config files
        /// </returns>
        public virtual IEnumerable<BulkRegisterResult> BulkRegisterClients(IReadOnlyList<BulkRegisterInfo> machinesToRegister)
        {
            // Each release-side model is copied into the core type. GUIDs go out in "D" format:
            // hyphenated, without braces.
            var enclaveRegistrationInfo = new List<IBulkRegisterInfo>();
            foreach (var clientInfo in machinesToRegister)
            {
                enclaveRegistrationInfo.Add(new DorroRio.Communication.Security.BulkRegisterInfo
                {
                    ShouldRotate = clientInfo.ShouldRotate,
                    AppMnemonics = TranslateMnemonicsList(clientInfo.ApplicationMnemonics),
                    ClientGuid = clientInfo.ClientGuid.ToString("D"),
                    Descriptor = clientInfo.Descriptor,
                    PreventEcfAutoKeyRotation = clientInfo.PreventEcfAutoKeyRotation,
                    PublicKey = clientInfo.PublicKey
                });
            }

            var ekiMethodsResult = _ekiMethodsWrapper.Value.BulkRegisterClients(enclaveRegistrationInfo);

            var results = new List<BulkRegisterResult>();

            // One result is produced per entry the wrapper returns. Count and order follow the
            // wrapper's output, not machinesToRegister.
            foreach (var result in ekiMethodsResult)
            {
                // Guid.Parse throws FormatException on an unparseable ClientGuid. That aborts the
                // whole conversion, and results already built are lost.
                var guid = Guid.Parse(result.ClientGuid);

                if (result.Succeed)
                {
                    // A success reported without an expiration is treated as a contract violation.
                    // It throws for the whole batch rather than yielding a partial result.
                    if (!result.ExpirationInstant.HasValue)
                    {
                        throw new InvalidOperationException(
                            $"Bulk registration succeeded for Client GUID {result.ClientGuid:D} but no expiration time was returned.");
                    }

                    var offsetTime = result.ExpirationInstant.Value;
                    var utcTime = offsetTime.ToUniversalTime();
                    results.Add(new BulkRegisterResult
                    {
                        ClientGuid = guid,
                        ErrorMessage = result.ErrorMessage,
                        Succeed = true,
                        ExpirationTime = utcTime
                    });
                }
                else
                {
                    // Failed entries carry default(DateTime) as ExpirationTime. Callers must check
                    // Succeed before using the time.
                    results.Add(new BulkRegisterResult
                    {
                        ClientGuid = guid,
                        ErrorMessage = result.ErrorMessage,
                        Succeed = false,
                        ExpirationTime = default(DateTime)
                    });
                }
            }

            return results;
        }

        /// <summary>
        /// Each mnemonic becomes its Description text, or its name when there is none. For example,
        /// WelcomeInterconnect becomes "WelcomeIC".
        /// </summary>
        private List<string> TranslateMnemonicsList(ICollection<EnvironmentCommandRestrictionMnemonic> mnemonics)
        {
            var strMnemonics = new List<string>();
            foreach (EnvironmentCommandRestrictionMnemonic m in mnemonics)
            {
                strMnemonics.Add(m.GetDescriptionOrToString());
            }

            return strMnemonics;
        }

        /// <summary>
        /// Calls the Revoke operation of the EAI method wrapper to revoke the specified list of key GUIDs.
        /// </summary>
        /// <param name="keyGuids">list of key GUIDs to revoke</param>
        /// <returns>List of revocation results. Only reviewing succeed property of RevocationResults is enough to make
        /// sure the operation succeed.</returns>
        public virtual IReadOnlyCollection<RevocationResult> RevokeKeysForGuids(IReadOnlyList<Guid> keyGuids)
        {
            var guidStrList = new List<string>();
            foreach (Guid keyGuid in keyGuids)
            {
                guidStrList.Add(keyGuid.ToString("D"));
            }

            var odbInfo = _ekiMethodsWrapper.Value.RevokeGuids(guidStrList);
            var ret = new List<RevocationResult>();

            // The GUID string returned for each result is parsed back. A malformed one throws
            // FormatException and discards every result.
            foreach (IEkiCommandResultWithGuid result in odbInfo)
            {
                ret.Add(
                    new RevocationResult
                    {
                        Succeed = result.Succeed,
                        ErrorMessage = result.ErrorMessage,
                        Guid = Guid.Parse(result.ClientGuid)
                    });
            }

            return ret;
        }

        /// <summary>
        /// Calls the UpdateRestrictions operation of the EAI method wrapper to update application mnemonics
        /// being used in the target environment per guid.
        /// </summary>
        /// <param name="guidApplicationMnemonicPairs">List of guids along with  application mnemonics</param>
        /// <returns>List of update mnemonics results with succeed results and error messages if any which can be
        /// useful to determine if the operation succeed. If <see cref="GuidAppMnemonicPair.AppMnemonics"/> is
        /// null, the <see cref="GuidAppMnemonicPair.ClientGuid"/> will be removed </returns>
        public virtual IEnumerable<UpdateApplicationMnemonicsResult> UpdateApplicationMnemonicsPerGuid(
            IReadOnlyList<UpdateCommandRestrictionMnemonicsInfo> guidApplicationMnemonicPairs)
        {
            var odbInputPairs = new List<IGuidAppMnemonicPair>();
            foreach (UpdateCommandRestrictionMnemonicsInfo pair in guidApplicationMnemonicPairs)
            {
                // The target device is identified by the "D"-format GUID string.
                odbInputPairs.Add(new GuidAppMnemonicPair
                {
                    AppMnemonics = pair.AppMnemonics == null ? null : TranslateMnemonicsList(pair.AppMnemonics),
                    ClientGuid = pair.ClientGuid.ToString("D")
                });
            }

            var odbInfo = _ekiMethodsWrapper.Value.UpdateAppMnemonicsPerGuid(odbInputPairs);
            var ret = new List<UpdateApplicationMnemonicsResult>();
            foreach (IEkiCommandResultWithGuid result in odbInfo)
            {
                ret.Add(new UpdateApplicationMnemonicsResult
                {
                    Guid = Guid.Parse(result.ClientGuid),
                    ErrorMessage = result.ErrorMessage,
                    Succeed = result.Succeed
                });
            }

            return ret;
        }

        /// <summary>
        /// Calls the GetGuidData operation of the EAI method wrapper to check application mnemonics for the
        /// list of guids given in the target environment.
        /// </summary>
        /// <param name="keyGuids">list of key guids to check the application mnemonics</param>
        /// <param name="environmentName">Name of the environment</param>
        /// <returns>List of guid data on keyGuids</returns>
        public virtual IEnumerable<GetInformationFromEnvironmentResult> GetAllEnvironmentInformation(
            IList<Guid> keyGuids,
            string environmentName)
        {
            var guidStrList = new List<string>();
            foreach (var keyGuid in keyGuids)
            {
                guidStrList.Add(keyGuid.ToString("D"));
            }

            var guidData = _ekiMethodsWrapper.Value.GetGuidData(guidStrList);
            var allInformation = new List<GetInformationFromEnvironmentResult>();

            foreach (var guidDataPair in guidData.GuidData)
            {
                // An inactive key is reported the same as a missing one. KeyFound is false and the
                // other fields stay default, including EnvironmentName.
                if (guidDataPair.Value == null || !guidDataPair.Value.IsActive)
                {
                    // This client was not found in the EKI
                    allInformation.Add(new GetInformationFromEnvironmentResult
                    {
                        Guid = Guid.Parse(guidDataPair.Key),
                        KeyFound = false,
                    });
                    continue;
                }

                // The key is active here, so IsActive is always true on these results.
                allInformation.Add(new GetInformationFromEnvironmentResult
                {
                    Guid = Guid.Parse(guidDataPair.Key),
                    KeyFound = true,
                    ApplicationMnemonics = TranslateMnemonicsList(guidDataPair.Value.ApplicationMnemonics, out var badMnemonicFound),
                    IsActive = guidDataPair.Value.IsActive,
                    ExpirationDate = guidDataPair.Value.CurrentKeyExpiration,
                    EnvironmentName = environmentName,
                    BadMnemonicFound = badMnemonicFound
                });
            }

            return allInformation;
        }

        /// <summary>
        /// Unknown strings are dropped instead of failing the call, and the out flag records that
        /// at least one was dropped. For example, ["WelcomeIC", "Foo"] gives [WelcomeInterconnect]
        /// with the flag true.
        /// </summary>
        private List<EnvironmentCommandRestrictionMnemonic> TranslateMnemonicsList(
            ICollection<string> mnemonics,
            out bool foundUnknownMnemonic)
        {
            var commandMnemonicList = new List<EnvironmentCommandRestrictionMnemonic>();
            foundUnknownMnemonic = false;
            foreach (var mnemonic in mnemonics)
            {
                // Per the helper's name, either the Description text or the member name is
                // accepted.
                if (EnumStringHelper.TryGetEnumFromDescriptionOrStringValue<EnvironmentCommandRestrictionMnemonic>(mnemonic, out var result))
                {
                    commandMnemonicList.Add(result);
                    continue;
                }

                foundUnknownMnemonic = true;
            }

            return commandMnemonicList;
        }
    }
}
