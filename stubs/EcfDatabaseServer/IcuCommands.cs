// Stand-in for the system's database server: the ICU monitor's commands (Epic.Clinical.ICU.*), each answered from
// the stand-in's IcuData and the request: patient lists, patient information, event subscriptions and polling, and
// user preferences; the start and dashboard commands are in IcuMonitorCommands.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace EcfDatabaseServer
{
    public sealed partial class EcfServer
    {
        private sealed partial class Session
        {
            private const string IcuNamespace = "Epic.Clinical.ICU.";

            /// <summary>Contexts this session subscribed each patient to (SubscribeEvents).</summary>
            private readonly Dictionary<string, HashSet<int>> _subscriptions = new Dictionary<string, HashSet<int>>(StringComparer.OrdinalIgnoreCase);

            /// <summary>When this session began watching each subscribed patient: the instant its waiting events are raised.</summary>
            private readonly Dictionary<string, DateTime> _watchedSince = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);

            /// <summary>Events already handed to this session.</summary>
            private readonly HashSet<IcuData.Event> _delivered = new HashSet<IcuData.Event>();

            /// <summary>Answers an ICU monitor command; false when the command is none of them.</summary>
            private bool AnswerIcu(Request request)
            {
                if (request.Command == null || !request.Command.StartsWith(IcuNamespace, StringComparison.Ordinal))
                {
                    return false;
                }

                IcuData icu = _data.Icu;
                EcfNode body = ReadObject(request);
                string error = null;
                IEnumerable<EcfNode> reply;
                lock (icu)
                {
                    switch (request.Command.Substring(IcuNamespace.Length))
                    {
                        case "GetPatientsFromList":
                            reply = PatientList(icu, body, ref error);
                            break;
                        case "GetPatientInfo":
                            reply = PatientInfo(icu, body, ref error);
                            break;
                        case "SubscribeEvents":
                            reply = Subscribe(body);
                            break;
                        case "GetEvents":
                            reply = Events(icu);
                            break;
                        case "LoadUserPreferences":
                            reply = LoadPreferences(icu, body);
                            break;
                        case "SaveUserPreferences":
                            reply = SavePreferences(icu, body, ref error);
                            break;
                        case "InitializeMonitor":
                            reply = InitializeMonitor(icu);
                            break;
                        case "LoadSettingsFile":
                            reply = SettingsFile(icu, body, ref error);
                            break;
                        case "LoadAvailableLayouts":
                            reply = AvailableLayouts(icu);
                            break;
                        case "GetOverrideLayouts":
                            reply = OverrideLayouts(icu, body);
                            break;
                        case "LoadDashboardLayout":
                            reply = DashboardLayout(icu, body, ref error);
                            break;
                        case "InitializePatientList":
                            reply = InitializePatientList(icu, body, ref error);
                            break;
                        case "GetRecentPatientInfo":
                            reply = RecentPatients(icu, body);
                            break;
                        case "StartAuditSession":
                        case "EndAuditSession":
                            reply = AuditSession(request.Command.EndsWith("StartAuditSession", StringComparison.Ordinal), ref error);
                            break;
                        case "TokenKeepAlive":
                            error = string.IsNullOrEmpty(body.Get("UserToken")) ? "No user token to keep alive" : null;
                            reply = new EcfNode[0];
                            break;
                        case "UnloadLayout":
                            reply = new EcfNode[0];
                            break;
                        default:
                            return false;
                    }
                }

                if (error != null)
                {
                    WriteError(error);
                }
                else
                {
                    WriteObject(reply);
                }

                return true;
            }

            /// <summary>The rows of the list named by MyListID (else SystemListID), with the requested data fields of each patient.</summary>
            private IEnumerable<EcfNode> PatientList(IcuData icu, EcfNode body, ref string error)
            {
                string listId = string.IsNullOrEmpty(body.Get("MyListID")) ? body.Get("SystemListID") : body.Get("MyListID");
                if (listId == null || !icu.PatientLists.TryGetValue(listId, out List<string> members))
                {
                    error = "Patient list " + listId + " is not defined on " + _data.Environment;
                    return null;
                }

                List<string> fields = body.Items("DataFields").Select(f => f.Get("Name") ?? f.Get("ID")).ToList();
                var rows = new List<EcfNode>();
                foreach (string patientId in members)
                {
                    if (!icu.Patients.TryGetValue(patientId, out Dictionary<string, string> patient))
                    {
                        continue;
                    }

                    rows.Add(EcfNode.Object(null,
                        new EcfNode("RowID", (rows.Count + 1).ToString()),
                        new EcfNode("PatientID", patientId),
                        new EcfNode("PatientDAT", Field(patient, "dat")),
                        new EcfNode("EnvironmentID", _data.Environment),
                        new EcfNode("PatientTimeZoneID", Field(patient, "timeZone") ?? _data.TimeZone),
                        EcfNode.Values("PatientData", fields.Select(f => Field(patient, f)))));
                }

                return new[]
                {
                    new EcfNode("SessionID", _processId + "-" + listId),
                    new EcfNode("PatientsLoaded", rows.Count.ToString()),
                    EcfNode.List("Patients", rows)
                };
            }

            /// <summary>
            /// The patient named by OverridePatientID; with none, a bed check: the patient in the workstation's department, room
            /// and bed, or no patient when that bed is empty.
            /// </summary>
            private IEnumerable<EcfNode> PatientInfo(IcuData icu, EcfNode body, ref string error)
            {
                string patientId = body.Get("OverridePatientID");
                if (string.IsNullOrEmpty(patientId))
                {
                    icu.MonitorSettings.TryGetValue("DepartmentName", out string department);
                    patientId = icu.Patients.Where(p => Field(p.Value, "department") == department
                        && Field(p.Value, "room") == (string)icu.WorkstationBed?.Attribute("room")
                        && Field(p.Value, "bed") == (string)icu.WorkstationBed?.Attribute("bed")).Select(p => p.Key).FirstOrDefault();
                    if (patientId == null)
                    {
                        return new[] { new EcfNode("PatientID", string.Empty) };
                    }
                }

                if (!icu.Patients.TryGetValue(patientId, out Dictionary<string, string> patient))
                {
                    error = "No patient " + patientId + " on " + _data.Environment;
                    return null;
                }

                return new[]
                {
                    new EcfNode("PatientID", patientId),
                    new EcfNode("PatientCSN", Field(patient, "csn")),
                    new EcfNode("PatientDAT", Field(patient, "dat")),
                    new EcfNode("PatientName", Field(patient, "name")),
                    new EcfNode("Department", Field(patient, "department")),
                    new EcfNode("TimeZoneID", Field(patient, "timeZone") ?? _data.TimeZone),
                    new EcfNode("Restricted", Field(patient, "restricted") == "1" ? "1" : "0"),
                    new EcfNode("BTGAccessAllowed", Field(patient, "btgAccessAllowed") == "1" ? "1" : "0")
                };
            }

            /// <summary>PatientIDs and Contexts are parallel comma lists: patient i is watched in context i.</summary>
            private IEnumerable<EcfNode> Subscribe(EcfNode body)
            {
                string[] patients = (body.Get("PatientIDs") ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                string[] contexts = (body.Get("Contexts") ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                _subscriptions.Clear();
                foreach (string patient in _watchedSince.Keys.Except(patients, StringComparer.OrdinalIgnoreCase).ToList())
                {
                    _watchedSince.Remove(patient);
                }

                for (int i = 0; i < patients.Length && i < contexts.Length; i++)
                {
                    if (!_watchedSince.ContainsKey(patients[i]))
                    {
                        _watchedSince[patients[i]] = DateTime.UtcNow;
                    }

                    if (!_subscriptions.TryGetValue(patients[i], out HashSet<int> patientContexts))
                    {
                        _subscriptions[patients[i]] = patientContexts = new HashSet<int>();
                    }

                    patientContexts.Add(int.Parse(contexts[i]));
                }

                return new[] { new EcfNode("Resubscribe", "0") };
            }

            /// <summary>The events of subscribed patients and contexts this session has not had yet.</summary>
            private IEnumerable<EcfNode> Events(IcuData icu)
            {
                var events = new List<EcfNode>();
                foreach (IcuData.Event ev in icu.Events)
                {
                    if (_subscriptions.TryGetValue(ev.PatientId, out HashSet<int> contexts) && contexts.Contains(ev.Context) && _delivered.Add(ev))
                    {
                        events.Add(EcfNode.Object(null,
                            new EcfNode("EventType", ev.Type),
                            new EcfNode("PatientID", ev.PatientId),
                            new EcfNode("Message", ev.Message),
                            new EcfNode("Instant", ToMInstant(_watchedSince[ev.PatientId])),
                            new EcfNode("Context", ev.Context.ToString())));
                    }
                }

                return new[] { EcfNode.List("Events", events) };
            }

            /// <summary>The preferences saved for UserID, else for the logged-in user, as three parallel lists.</summary>
            private IEnumerable<EcfNode> LoadPreferences(IcuData icu, EcfNode body)
            {
                string user = string.IsNullOrEmpty(body.Get("UserID")) ? _loggedInUser : body.Get("UserID");
                icu.Preferences.TryGetValue(user ?? string.Empty, out List<IcuData.Preference> saved);
                saved = saved ?? new List<IcuData.Preference>();
                return new[]
                {
                    new EcfNode("UserID", user),
                    EcfNode.Values("PropertyNameList", saved.Select(p => p.Name)),
                    EcfNode.List("PropertyParamsList", saved.Select(p => EcfNode.Object(null,
                        p.Parameters.Select((v, i) => v == null ? null : new EcfNode("Param" + (i + 1), v)).ToArray()))),
                    EcfNode.Values("ValuesList", saved.Select(p => p.Value))
                };
            }

            /// <summary>Replaces the preferences of SaveUserID with the three parallel lists sent.</summary>
            private IEnumerable<EcfNode> SavePreferences(IcuData icu, EcfNode body, ref string error)
            {
                string user = body.Get("SaveUserID");
                List<EcfNode> names = body.Items("PropertyNameList"), keys = body.Items("PropertyParamsList"), values = body.Items("ValuesList");
                if (string.IsNullOrEmpty(user) || names.Count != keys.Count || keys.Count != values.Count)
                {
                    error = "Preferences of user " + user + " were not saved: the lists do not match";
                    return null;
                }

                icu.Preferences[user] = names.Select((n, i) => new IcuData.Preference
                {
                    Name = n.Value,
                    Parameters = new[] { keys[i].Get("Param1"), keys[i].Get("Param2"), keys[i].Get("Param3") },
                    Value = values[i].Value
                }).ToList();
                return new EcfNode[0];
            }

            private static string Field(Dictionary<string, string> patient, string name)
            {
                return name != null && patient.TryGetValue(name, out string value) ? value : null;
            }
        }
    }
}
