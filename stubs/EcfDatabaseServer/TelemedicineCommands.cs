// Stand-in for the system's database server: the video visit commands (Epic.Telemedicine.* and
// Epic.PatientEngagement.Telemedicine.*), each answered from the stand-in's TelemedicineData and the request: starting a
// visit or a test session, connection, streaming and hardware statuses, visit and provider status, upcoming visits,
// notification choices, the on-demand queue and device lookup.
using System;
using System.Collections.Generic;
using System.Linq;

namespace EcfDatabaseServer
{
    public sealed partial class EcfServer
    {
        private sealed partial class Session
        {
            private bool AnswerTelemedicine(Request request)
            {
                string name = request.Command ?? string.Empty;
                int dot = name.LastIndexOf('.');
                if (!name.StartsWith("Epic.Telemedicine.", StringComparison.Ordinal) && !name.StartsWith("Epic.PatientEngagement.Telemedicine.", StringComparison.Ordinal))
                {
                    return false;
                }

                TelemedicineData data = _data.Telemedicine;
                EcfNode body = ReadObject(request);
                IEnumerable<EcfNode> reply;
                try
                {
                    lock (data)
                    {
                        switch (name.Substring(dot + 1))
                        {
                            case "InitializeSession":
                                reply = InitializeSession(data, body);
                                break;
                            case "InitializeTestSession":
                                reply = InitializeTestSession(data, body);
                                break;
                            case "SetConnectionStatus":
                                reply = SetConnectionStatus(data, body);
                                break;
                            case "SetStreamingStatus":
                                TelemedicineData.Visit streaming = StartedVisit(data, body);
                                streaming.StreamingStatus = int.Parse(body.Get("StreamingStatus") ?? "0");
                                reply = new[] { new EcfNode("StreamingStatus", streaming.StreamingStatus.ToString()) };
                                break;
                            case "UpdateHardwareStatus":
                                StartedVisit(data, body).HardwareStatus[TelemedUser(data, Visit(data, body.Get("Csn")), body)] = int.Parse(body.Get("HardwareStatus") ?? "0");
                                reply = new[] { new EcfNode("Status", "1") };
                                break;
                            case "GetVisitStatus":
                                data.Visits.TryGetValue(body.Get("CSN") ?? string.Empty, out TelemedicineData.Visit visit);
                                reply = new[] { new EcfNode("Exists", visit != null ? "1" : "0"), new EcfNode("IsActive", visit != null && visit.Joined.Count > 0 ? "1" : "0") };
                                break;
                            case "GetProviderStatus":
                                TelemedicineData.Visit withProvider = Visit(data, body.Get("CSN"));
                                reply = new[] { new EcfNode("IsProviderConnected", withProvider.Joined.Contains(withProvider.Provider) ? "1" : "0") };
                                break;
                            case "GetUpcomingTelemedicineAppointments":
                                string patient = Account(data, body).Patient;
                                List<TelemedicineData.Visit> upcoming = data.Visits.Values.Where(v => v.Patient == patient && !v.Complete).ToList();
                                reply = new[]
                                {
                                    EcfNode.List("Appointments", upcoming.Select(v => EcfNode.Object(null, new EcfNode("CSN", v.Csn), new EcfNode("IsOnDemand", v.OnDemand ? "1" : "0")))),
                                    new EcfNode("IsPatientInQueue", upcoming.Any(v => v.OnDemand && v.Joined.Count == 0) ? "1" : "0")
                                };
                                break;
                            case "GetNotificationOptions":
                                TelemedicineData.Account account = Account(data, body);
                                reply = new[]
                                {
                                    new EcfNode("CheckEmailOption", account.SendEmail ? "1" : "0"), new EcfNode("CheckSMSOption", account.SendSms ? "1" : "0"),
                                    new EcfNode("EmailAddress", account.Email), new EcfNode("PhoneNumber", account.Phone),
                                    new EcfNode("ShowEmailOption", account.Email.Length > 0 ? "1" : "0"), new EcfNode("ShowSMSOption", account.Phone.Length > 0 ? "1" : "0")
                                };
                                break;
                            case "SetNotificationChoice":
                                SaveNotificationChoice(Account(data, body), body);
                                reply = new EcfNode[0];
                                break;
                            case "EnqueuePatient":
                                reply = Enqueue(data, body);
                                break;
                            case "ClearLocalLVV":
                                bool known = data.Visits.TryGetValue(body.Get("CSN") ?? string.Empty, out TelemedicineData.Visit cleared);
                                if (known)
                                {
                                    data.Visits[cleared.Csn] = new TelemedicineData.Visit { Csn = cleared.Csn, Patient = cleared.Patient, Provider = cleared.Provider, Device = cleared.Device, MaxParticipants = cleared.MaxParticipants, OnDemand = cleared.OnDemand };
                                }

                                reply = new[] { new EcfNode("Success", known ? "1" : "0") };
                                break;
                            case "GetDevice":
                                reply = new[] { DeviceNode(data, body.Get("DeviceID"), null) };
                                break;
                            default:
                                return false;
                        }
                    }
                }
                catch (TelemedicineRefusal refusal)
                {
                    WriteError(refusal.Message);
                    return true;
                }

                WriteObject(reply);
                return true;
            }

            /// <summary>
            /// The visit of Csn for the patient or provider asking: who they are in the call, whether they can join it
            /// (not when it ended or is full), its key, device (the hard endpoint's when proxied) and provider.
            /// </summary>
            private IEnumerable<EcfNode> InitializeSession(TelemedicineData data, EcfNode body)
            {
                TelemedicineData.Visit visit = Visit(data, body.Get("Csn"));
                if (!string.IsNullOrEmpty(body.Get("PatientID")) && body.Get("PatientID") != visit.Patient)
                {
                    throw new TelemedicineRefusal("Patient " + body.Get("PatientID") + " has no video visit " + visit.Csn);
                }

                string user = TelemedUser(data, visit, body);
                bool full = visit.Joined.Count >= visit.MaxParticipants && !visit.Joined.Contains(user);
                visit.Key = visit.Key ?? NewHex(8);
                bool patient = IsPatientRole(body);
                string device = body.Get("IsProxyForHardEndpoint") == "1" ? body.Get("ProxyDeviceID") : visit.Device;
                data.Providers.TryGetValue(visit.Provider ?? string.Empty, out Dictionary<string, string> provider);
                return new[]
                {
                    new EcfNode("TelemedUserID", user),
                    new EcfNode("TelemedDisplayName", DisplayName(data, user)),
                    new EcfNode("CanJoinVideoVisit", visit.Complete || full ? "0" : "1"),
                    new EcfNode("CannotJoinReason", visit.Complete ? "1" : full ? "3" : "0"),
                    new EcfNode("VideoVisitKey", visit.Key),
                    new EcfNode("StreamingStatus", visit.StreamingStatus.ToString()),
                    DeviceNode(data, device, visit.Csn),
                    provider == null ? null : EcfNode.Object("Provider", new EcfNode("Id", visit.Provider), new EcfNode("Name", Field(provider, "name")), new EcfNode("Type", Field(provider, "type") ?? "0")),
                    new EcfNode("IsOnDemand", visit.OnDemand ? "1" : "0"),
                    new EcfNode("CanCancelVisit", patient && visit.Joined.Count == 0 && !visit.Complete ? "1" : "0"),
                    new EcfNode("CanRequestCancel", patient && visit.Joined.Count > 0 && !visit.Complete ? "1" : "0"),
                    new EcfNode("MaxNumberOfParticipants", visit.MaxParticipants.ToString())
                }.Where(n => n != null);
            }

            /// <summary>A test call for a patient on the device of the visit type: a conference of the patient's own.</summary>
            private IEnumerable<EcfNode> InitializeTestSession(TelemedicineData data, EcfNode body)
            {
                string patient = body.Get("PatientID");
                if (!data.VisitTypes.TryGetValue(body.Get("VisitTypeId") ?? string.Empty, out string device))
                {
                    throw new TelemedicineRefusal("Visit type " + body.Get("VisitTypeId") + " has no test device on " + _data.Environment);
                }

                if (string.IsNullOrEmpty(patient) || !_data.Icu.Patients.ContainsKey(patient))
                {
                    throw new TelemedicineRefusal("No patient " + patient + " on " + _data.Environment);
                }

                return new[]
                {
                    new EcfNode("TelemedUserID", patient),
                    new EcfNode("TelemedDisplayName", DisplayName(data, patient)),
                    new EcfNode("CanJoinVideoVisit", "1"),
                    new EcfNode("CannotJoinReason", "0"),
                    DeviceNode(data, device, "TEST" + patient)
                };
            }

            /// <summary>Join moves the user from the waiting room into the call; Hangup takes them out, which ends a visit
            /// whose call empties; JoinWaitRoom puts them in the waiting room.</summary>
            private IEnumerable<EcfNode> SetConnectionStatus(TelemedicineData data, EcfNode body)
            {
                TelemedicineData.Visit visit = StartedVisit(data, body);
                string user = TelemedUser(data, visit, body);
                switch (body.Get("ConnectionStatus"))
                {
                    case "1":
                        visit.Waiting.Remove(user);
                        visit.Joined.Add(user);
                        break;
                    case "2":
                        visit.Waiting.Remove(user);
                        visit.Complete |= visit.Joined.Remove(user) && visit.Joined.Count == 0;
                        break;
                    case "3":
                        visit.Waiting.Add(user);
                        break;
                }

                string device = body.Get("IsProxyForHardEndpoint") == "1" ? body.Get("ProxyDeviceID") : visit.Device;
                return new[] { new EcfNode("TelemedUserID", user), new EcfNode("Status", "1"), DeviceNode(data, device, visit.Csn) };
            }

            private void SaveNotificationChoice(TelemedicineData.Account account, EcfNode body)
            {
                string email = body.Get("EmailAddress") ?? account.Email, phone = body.Get("PhoneNumber") ?? account.Phone;
                bool sendEmail = body.Get("SendEmail") == "1", sendSms = body.Get("SendSMS") == "1";
                if ((sendEmail && email.Length == 0) || (sendSms && phone.Length == 0))
                {
                    throw new TelemedicineRefusal("Notifications need an " + (sendEmail && email.Length == 0 ? "email address" : "phone number"));
                }

                account.Email = email;
                account.Phone = phone;
                account.SendEmail = sendEmail;
                account.SendSms = sendSms;
            }

            /// <summary>Queues the account's patient for an on-demand visit of the reason asked for: a new visit on the reason's device.</summary>
            private IEnumerable<EcfNode> Enqueue(TelemedicineData data, EcfNode body)
            {
                TelemedicineData.Account account = Account(data, body);
                if (!data.OnDemandReasons.TryGetValue(body.Get("RfvId") ?? string.Empty, out Dictionary<string, string> reason))
                {
                    throw new TelemedicineRefusal("Reason for visit " + body.Get("RfvId") + " is not offered on demand");
                }

                if (body.Get("ShouldSaveNotifications") == "1")
                {
                    SaveNotificationChoice(account, body);
                }

                var visit = new TelemedicineData.Visit
                {
                    Csn = "OD" + (data.Visits.Count + 1),
                    Patient = account.Patient,
                    Provider = Field(reason, "provider"),
                    Device = Field(reason, "device"),
                    MaxParticipants = 2,
                    OnDemand = true
                };
                data.Visits[visit.Csn] = visit;
                return new[]
                {
                    new EcfNode("CSN", visit.Csn),
                    new EcfNode("IsECheckInAvailable", Field(reason, "eCheckIn") == "1" ? "1" : "0"),
                    new EcfNode("DxoId", body.Get("OriginatingDXO") ?? string.Empty),
                    new EcfNode("GuestProxyWprId", body.Get("IsGuest") == "1" ? "G" + account.Patient : string.Empty)
                };
            }

            private static TelemedicineData.Visit Visit(TelemedicineData data, string csn)
            {
                if (!data.Visits.TryGetValue(csn ?? string.Empty, out TelemedicineData.Visit visit))
                {
                    throw new TelemedicineRefusal("No video visit " + csn);
                }

                return visit;
            }

            /// <summary>The visit of Csn, whose session was initialized with the VideoVisitKey sent.</summary>
            private static TelemedicineData.Visit StartedVisit(TelemedicineData data, EcfNode body)
            {
                TelemedicineData.Visit visit = Visit(data, body.Get("Csn"));
                if (visit.Key == null || visit.Key != body.Get("VideoVisitKey"))
                {
                    throw new TelemedicineRefusal("Video visit key " + body.Get("VideoVisitKey") + " is not the key of visit " + visit.Csn);
                }

                return visit;
            }

            /// <summary>The MyChart account the call's MyChart context names, else the logged-in user's.</summary>
            private TelemedicineData.Account Account(TelemedicineData data, EcfNode body)
            {
                string id = body["__MyChartContext"]?.Get("AccountID");
                TelemedicineData.Account account = data.Accounts.FirstOrDefault(a => id != null ? a.Id == id : string.Equals(a.User, _loggedInUser, StringComparison.OrdinalIgnoreCase));
                if (account == null)
                {
                    throw new TelemedicineRefusal("No MyChart account " + (id ?? "of the logged-in user") + " on " + _data.Environment);
                }

                return account;
            }

            /// <summary>A patient (MyChart, MyChart mobile) is the visit's patient, and must be their account's; a
            /// remote or mobile physician is the visit's provider; anyone else is the logged-in user.</summary>
            private string TelemedUser(TelemedicineData data, TelemedicineData.Visit visit, EcfNode body)
            {
                if (IsPatientRole(body))
                {
                    if (body["__MyChartContext"] != null && Account(data, body).Patient != visit.Patient)
                    {
                        throw new TelemedicineRefusal("The MyChart account may not join visit " + visit.Csn);
                    }

                    return visit.Patient;
                }

                string role = body.Get("UserRole");
                return role == "2" || role == "8" ? visit.Provider : _loggedInUser ?? throw new TelemedicineRefusal("No user is logged in on this connection");
            }

            private static bool IsPatientRole(EcfNode body)
            {
                return body.Get("UserRole") == "4" || body.Get("UserRole") == "5";
            }

            private string DisplayName(TelemedicineData data, string user)
            {
                return _data.Icu.Patients.TryGetValue(user, out Dictionary<string, string> patient) ? Field(patient, "name")
                    : data.Providers.TryGetValue(user, out Dictionary<string, string> provider) ? Field(provider, "name")
                    : _data.Users.TryGetValue(user, out DataSet.User known) ? known.Name : user;
            }

            /// <summary>A device as the client's Device holds it, in the conference given.</summary>
            private static EcfNode DeviceNode(TelemedicineData data, string id, string conference)
            {
                if (!data.Devices.TryGetValue(id ?? string.Empty, out Dictionary<string, string> device))
                {
                    throw new TelemedicineRefusal("Device " + id + " is not defined");
                }

                return EcfNode.Object("Device",
                    new EcfNode("DeviceID", id),
                    new EcfNode("PortalAddress", Field(device, "portalAddress")),
                    new EcfNode("Username", Field(device, "username")),
                    new EcfNode("Password", Field(device, "password")),
                    new EcfNode("Owner", Field(device, "owner")),
                    new EcfNode("Group", Field(device, "group")),
                    new EcfNode("Extension", Field(device, "extension")),
                    new EcfNode("CameraType", Field(device, "cameraType") ?? "0"),
                    new EcfNode("ConferenceID", conference),
                    new EcfNode("ConfigurationDeviceID", Field(device, "configurationDevice")),
                    new EcfNode("SpecialType", Field(device, "specialType") ?? "0"));
            }

            private sealed class TelemedicineRefusal : Exception
            {
                public TelemedicineRefusal(string message) : base(message)
                {
                }
            }
        }
    }
}
