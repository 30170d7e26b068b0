// Stand-in for the system's database server: the control commands around a connection's work, answered from the data
// set and the request: the environment's pause state (DorroRio.Control.CheckPause), broker and legacy token validation
// (DorroRio.Control.BrokerAccessValidation, BrokerValidateLegacyToken) and bundled commands (DorroRio.Grouped).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EcfDatabaseServer
{
    public sealed partial class EcfServer
    {
        private sealed partial class Session
        {
            private bool AnswerControl(Request request)
            {
                switch (request.Command)
                {
                    case "DorroRio.Control.CheckPause":
                        WriteObject(new[] { new EcfNode("Value", PauseState(DateTime.UtcNow)) });
                        return true;
                    case "DorroRio.Control.BrokerAccessValidation":
                        BrokerAccessValidation(ReadObject(request));
                        return true;
                    case "DorroRio.Control.BrokerValidateLegacyToken":
                        EcfNode body = ReadObject(request);
                        if (!_data.WebClients.TryGetValue(body.Get("HyperspaceWebClientID") ?? string.Empty, out bool integrated))
                        {
                            WriteError("Web client " + body.Get("HyperspaceWebClientID") + " is not set up on " + _data.Environment);
                            return true;
                        }

                        WriteObject(new[] { new EcfNode("shouldTryBroker", integrated ? "1" : "0") });
                        return true;
                    case "DorroRio.Grouped":
                        Grouped(ReadObject(request));
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// OK while no pause window is near; SOON and the seconds left within the window's notice; NO, the steps
            /// done (in proportion to the time gone), the steps and the message lines while the window lasts.
            /// </summary>
            private string PauseState(DateTime now)
            {
                DataSet.PauseWindow pause = _data.Pause;
                if (pause == null || now >= pause.End || now < pause.Start.AddMinutes(-pause.NoticeMinutes))
                {
                    return "OK";
                }

                if (now < pause.Start)
                {
                    return "SOON^" + (int)(pause.Start - now).TotalSeconds;
                }

                int done = (int)(pause.Steps * (now - pause.Start).Ticks / (pause.End - pause.Start).Ticks);
                return "NO^" + done + "^" + pause.Steps + "^\x05" + string.Join("\x05", pause.Message.Split('\n').Select(l => l.Trim()));
            }

            /// <summary>
            /// A broker token the data set knows and that has not expired: its expiry (seconds since 1970) and a fresh
            /// token for its user.
            /// </summary>
            private void BrokerAccessValidation(EcfNode body)
            {
                string token = DecryptAuthValue(body.Get("AuthValue"));
                DataSet.BrokerToken known = _data.BrokerTokens.FirstOrDefault(t => t.Token == token);
                if (known == null || known.Expires <= DateTime.UtcNow || !_data.Users.ContainsKey(known.User))
                {
                    WriteError("The broker token is not valid on " + _data.Environment);
                    return;
                }

                WriteObject(new[]
                {
                    new EcfNode("expiration", ((long)(known.Expires - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString()),
                    new EcfNode("token", known.User + ":" + NewHex(16))
                });
            }

            /// <summary>An authentication value the client encrypted with the session key behind its prefix.</summary>
            private string DecryptAuthValue(string value)
            {
                value = value ?? string.Empty;
                return value.StartsWith(EncryptionPrefix, StringComparison.Ordinal) ? Crypt().Decrypt(value.Substring(EncryptionPrefix.Length)) : value;
            }

            /// <summary>
            /// Value1 names the commands and Value2 holds their requests; each runs as if sent alone and its reply is
            /// ResponseN. The first that fails fails the group with its error.
            /// </summary>
            private void Grouped(EcfNode body)
            {
                List<EcfNode> names = body.Items("Value1"), requests = body.Items("Value2");
                var responses = new List<EcfNode>();
                Stream wire = _stream;
                try
                {
                    for (int i = 0; i < names.Count; i++)
                    {
                        var command = new Request { Type = 1, Command = names[i].Value, Body = i < requests.Count && requests[i].Children != null ? requests[i] : new EcfNode { Children = new List<EcfNode>() } };
                        foreach (EcfNode property in command.Body.Children.Where(c => c.Value != null))
                        {
                            command.Properties[property.Name] = property.Value;
                        }

                        var reply = new MemoryStream();
                        _stream = reply;
                        Answer(command);
                        var packets = new List<byte[]>();
                        byte[] bytes = reply.ToArray();
                        for (int pos = 0; pos + 4 <= bytes.Length;)
                        {
                            int length = bytes[pos + 2] | (bytes[pos + 3] << 8);
                            byte[] packet = bytes.Skip(pos + 4).Take(length).ToArray();
                            pos += 4 + length;
                            if (length > 0 && packet[0] == 'E')
                            {
                                _stream = wire;
                                WriteError(Windows1252.GetString(packet, 1, packet.Length - 1));
                                return;
                            }

                            if (length > 0 && packet[0] == 'L')
                            {
                                packets.Add(packet);
                            }
                        }

                        var parsed = new Request();
                        parsed.Packets.AddRange(packets);
                        responses.Add(EcfNode.Object("Response" + (i + 1), ReadObject(parsed).Children.ToArray()));
                    }
                }
                finally
                {
                    _stream = wire;
                }

                WriteObject(responses);
            }
        }
    }
}
