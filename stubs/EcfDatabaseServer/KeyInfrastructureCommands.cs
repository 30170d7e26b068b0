// Stand-in for the system's database server: the key infrastructure's commands (DorroRio.Communication.*: register,
// look up, rotate and revoke client keys and their applications) and the host handshake that proves a registered
// client holds its private key (DorroRio.Host.HyperdriveHandshake), kept in the data set's client registry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace EcfDatabaseServer
{
    public sealed partial class EcfServer
    {
        private sealed partial class Session
        {
            private const string KeyCommands = "DorroRio.Communication.";

            private bool AnswerKeyInfrastructure(Request request)
            {
                if (request.Command == "DorroRio.Host.HyperdriveHandshake")
                {
                    lock (_data.EkiClients)
                    {
                        WriteObject(Handshake(ReadObject(request)));
                    }

                    return true;
                }

                if (request.Command == null || !request.Command.StartsWith(KeyCommands, StringComparison.Ordinal))
                {
                    return false;
                }

                EcfNode body = ReadObject(request);
                List<string> guids = body.Items("ClientGuids").Select(g => g.Value).ToList();
                IEnumerable<EcfNode> reply;
                lock (_data.EkiClients)
                {
                    switch (request.Command.Substring(KeyCommands.Length))
                    {
                        case "BulkRegisterClients":
                            reply = new[] { EcfNode.List("BulkRegistrationResults", body.Items("ClientsToRegister").Select(Register).ToList()) };
                            break;
                        case "GetExpInstsForGuids":
                            reply = Outcome(null).Concat(new[] { EcfNode.Dictionary("GuidToExpInstantDict",
                                guids.Where(_data.EkiClients.ContainsKey).Select(g => new EcfNode(g, ToMInstant(_data.EkiClients[g].Expires)))) });
                            break;
                        case "GetDataForGuids":
                            reply = Outcome(null).Concat(new[] { EcfNode.Object("GuidData", guids.Select(ClientData).ToArray()) });
                            break;
                        case "RevokeKeysForGuids":
                            string unknown = guids.FirstOrDefault(g => !_data.EkiClients.ContainsKey(g));
                            if (unknown == null)
                            {
                                guids.ForEach(g => _data.EkiClients[g].Active = false);
                            }

                            reply = Outcome(unknown == null ? null : "Client " + unknown + " is not registered");
                            break;
                        case "RevokeGuids":
                            reply = new[] { EcfNode.List("Results", guids.Select(g => PerGuid(g, _data.EkiClients.Remove(g) ? null : "Client " + g + " is not registered")).ToList()) };
                            break;
                        case "UpdateAppMnemonicsPerGuid":
                            reply = new[] { EcfNode.List("Results", body.Items("GuidAppMnemonicPairs").Select(UpdateApplications).ToList()) };
                            break;
                        default:
                            return false;
                    }
                }

                WriteObject(reply);
                return true;
            }

            private static IEnumerable<EcfNode> Outcome(string error)
            {
                return new[] { new EcfNode("Succeed", error == null ? "1" : "0"), new EcfNode("ErrorMessage", error ?? string.Empty) };
            }

            private static EcfNode PerGuid(string guid, string error)
            {
                return EcfNode.Object(null, Outcome(error).Concat(new[] { new EcfNode("ClientGuid", guid) }).ToArray());
            }

            /// <summary>
            /// Registers a client's key for KeyLifetimeDays. A client already registered keeps its key unless the
            /// request asks to rotate it; the key it had then stays valid until its own expiry.
            /// </summary>
            private EcfNode Register(EcfNode info)
            {
                string guid = info.Get("ClientGuid"), key = info.Get("PublicKey");
                bool rotate = info.Get("ShouldRotate") == "1";
                _data.EkiClients.TryGetValue(guid ?? string.Empty, out DataSet.EkiClient known);
                string error = !Guid.TryParse(guid, out Guid _) ? "The client GUID " + guid + " is not a GUID"
                    : PublicKey(key) == null ? "The public key of client " + guid + " is not an RSA public key"
                    : known != null && known.Active && known.PublicKey != key && !rotate ? "Client " + guid + " is registered with another key"
                    : null;
                DateTime expires = DateTime.UtcNow.AddDays(_data.KeyLifetimeDays);
                if (error == null)
                {
                    _data.EkiClients[guid] = new DataSet.EkiClient
                    {
                        Guid = guid,
                        PublicKey = key,
                        Descriptor = info.Get("Descriptor"),
                        AppMnemonics = info.Items("AppMnemonics").Select(a => a.Value).ToList(),
                        PreventAutoRotation = info.Get("PreventEcfAutoKeyRotation") == "1",
                        Active = true,
                        Expires = expires,
                        PreviousExpires = known != null && known.PublicKey != key ? known.Expires : (DateTime?)null
                    };
                }

                return EcfNode.Object(null, Outcome(error).Concat(new[]
                {
                    new EcfNode("ClientGuid", guid),
                    new EcfNode("ShouldRotate", rotate ? "1" : "0"),
                    new EcfNode("ExpirationInstant", error == null ? ToMInstant(expires) : string.Empty)
                }).ToArray());
            }

            /// <summary>What the registry holds of a client; a client it does not know has an empty entry.</summary>
            private EcfNode ClientData(string guid)
            {
                if (!_data.EkiClients.TryGetValue(guid, out DataSet.EkiClient client))
                {
                    return EcfNode.Object(guid);
                }

                return EcfNode.Object(guid,
                    new EcfNode("Guid", client.Guid),
                    EcfNode.Values("ApplicationMnemonics", client.AppMnemonics),
                    new EcfNode("Name", client.Descriptor),
                    new EcfNode("PreventAutoRotation", client.PreventAutoRotation ? "1" : "0"),
                    new EcfNode("IsActive", client.Active ? "1" : "0"),
                    new EcfNode("CurrentKeyExpiration", ToMInstant(client.Expires)),
                    client.PreviousExpires == null ? null : new EcfNode("PreviousKeyExpiration", ToMInstant(client.PreviousExpires.Value)));
            }

            private EcfNode UpdateApplications(EcfNode pair)
            {
                string guid = pair.Get("ClientGuid");
                if (!_data.EkiClients.TryGetValue(guid ?? string.Empty, out DataSet.EkiClient client))
                {
                    return PerGuid(guid, "Client " + guid + " is not registered");
                }

                client.AppMnemonics = pair.Items("AppMnemonics").Select(a => a.Value).ToList();
                return PerGuid(guid, null);
            }

            /// <summary>
            /// A host handshake: the request's signature over its signed data must verify with the public key the
            /// registry holds for its client GUID, its time must be within five minutes and its nonce new. A client
            /// the registry does not know (or whose key is revoked) is told so; a verified one gets fresh session,
            /// encryption and signing keys and the workstation it asked for (else the session's).
            /// </summary>
            private IEnumerable<EcfNode> Handshake(EcfNode request)
            {
                string guid = request.Get("Guid") ?? string.Empty;
                if (!_data.EkiClients.TryGetValue(guid, out DataSet.EkiClient client) || !client.Active || client.Expires <= DateTime.UtcNow)
                {
                    return new[] { new EcfNode("IsKnownByDatabase", "0"), new EcfNode("VerificationMessage", "Client " + guid + " is not registered on " + _data.Environment) };
                }

                string failure = null;
                try
                {
                    ISigner signer = SignerUtilities.GetSigner("SHA256withRSA");
                    signer.Init(false, PublicKey(client.PublicKey));
                    byte[] signed = Encoding.ASCII.GetBytes(request.Get("SignedData") ?? string.Empty);
                    signer.BlockUpdate(signed, 0, signed.Length);
                    if (!signer.VerifySignature(Convert.FromBase64String(request.Get("Signature") ?? string.Empty)))
                    {
                        failure = "The signature does not match the key of client " + guid;
                    }
                }
                catch (FormatException)
                {
                    failure = "The signature is not Base64";
                }

                DateTime sent = FromMInstant(request.Get("Timestamp"));
                if (failure == null && Math.Abs((DateTime.UtcNow - sent).TotalMinutes) > 5)
                {
                    failure = "The request was made at " + sent.ToString("u") + ", more than five minutes from now";
                }

                if (failure == null && !_data.HandshakeNonces.Add(request.Get("Nonce") ?? string.Empty))
                {
                    failure = "The request's nonce was already used";
                }

                if (failure != null)
                {
                    return new[] { new EcfNode("IsKnownByDatabase", "1"), new EcfNode("VerificationMessage", failure) };
                }

                int level = int.TryParse(request.Get("RecognitionRequestLevel"), out int l) ? l : 0;
                return new[]
                {
                    new EcfNode("IsKnownByDatabase", "1"),
                    new EcfNode("VerificationMessage", "Verified client " + guid),
                    new EcfNode("Version", request.Get("Version") ?? "1"),
                    new EcfNode("EncryptionKey", Convert.ToBase64String(Encoding.ASCII.GetBytes(NewHex(16)))),
                    new EcfNode("SigningKey", NewHex(32)),
                    new EcfNode("ServerVerificationId", Guid.NewGuid().ToString("D")),
                    new EcfNode("ServerVerificationMessage", "Server " + _data.Environment),
                    new EcfNode("WorkstationId", string.IsNullOrEmpty(request.Get("WorkstationId")) ? _workstation : request.Get("WorkstationId")),
                    new EcfNode("CanOverrideRecognition", level == 1 || level == 2 ? "1" : "0"),
                    new EcfNode("SessionInfo", request.Get("HandshakeSessionInfo"))
                };
            }

            /// <summary>An RSA public key in PEM ("RSA PUBLIC KEY" or "PUBLIC KEY"), or null.</summary>
            private static AsymmetricKeyParameter PublicKey(string pem)
            {
                try
                {
                    return new PemReader(new StringReader(pem ?? string.Empty)).ReadObject() as AsymmetricKeyParameter;
                }
                catch (Exception ex) when (ex is IOException || ex is PemException || ex is ArgumentException || ex is InvalidCastException)
                {
                    return null;
                }
            }

            /// <summary>An instant the client sent in the server's format (days since 31 December 1840, seconds).</summary>
            private static DateTime FromMInstant(string text)
            {
                string[] parts = (text ?? string.Empty).Split('[')[0].Split(',');
                long.TryParse(parts[0], out long days);
                long seconds = parts.Length > 1 && long.TryParse(parts[1].Split('.')[0], out long s) ? s : 0;
                return new DateTime(1840, 12, 31, 0, 0, 0, DateTimeKind.Utc).AddDays(days).AddSeconds(seconds);
            }
        }
    }
}
