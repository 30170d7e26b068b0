// Stand-in for the system's database server: the ICU monitor's start and dashboard commands, each answered from the
// stand-in's IcuData and the request: the monitor's settings, the country and locale settings files, the available
// layouts and a layout, patient list columns, recent patients, the token keep-alive and audit sessions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace EcfDatabaseServer
{
    public sealed partial class EcfServer
    {
        private sealed partial class Session
        {
            private bool _auditSessionOpen;

            /// <summary>The data set's monitor settings, with the environment, server zone, start instant and the session's user and workstation.</summary>
            private IEnumerable<EcfNode> InitializeMonitor(IcuData icu)
            {
                _data.Users.TryGetValue(_loggedInUser ?? string.Empty, out DataSet.User user);
                return icu.MonitorSettings.Select(s => new EcfNode(s.Key, s.Value)).Concat(new[]
                {
                    new EcfNode("Environment", _data.Environment),
                    new EcfNode("ServerVersionDisplayName", _data.Version),
                    new EcfNode("ServerTimeZoneID", _data.TimeZone),
                    new EcfNode("StartupInstant", ToMInstant(DateTime.UtcNow)),
                    new EcfNode("UserID", _loggedInUser),
                    new EcfNode("UserName", user?.Name),
                    new EcfNode("WorkstationID", _workstation)
                });
            }

            /// <summary>The locale file of LocaleID (the environment's first for a locale it has none of), else the country file.</summary>
            private IEnumerable<EcfNode> SettingsFile(IcuData icu, EcfNode body, ref string error)
            {
                string locale = string.IsNullOrEmpty(body.Get("LocaleID")) ? null : body.Get("LocaleID");
                string xml = locale == null ? (icu.SettingsFiles.TryGetValue("country", out string country) ? country : null)
                    : icu.SettingsFiles.TryGetValue("locale:" + locale, out string file) ? file
                    : icu.SettingsFiles.Where(f => f.Key.StartsWith("locale:", StringComparison.Ordinal)).Select(f => f.Value).FirstOrDefault();
                if (xml == null)
                {
                    error = "No settings file for " + (locale == null ? "the country" : "locale " + locale) + " on " + _data.Environment;
                    return null;
                }

                return new[] { new EcfNode("SettingsXml", xml) };
            }

            /// <summary>The layouts that override none.</summary>
            private static IEnumerable<EcfNode> AvailableLayouts(IcuData icu)
            {
                return new[] { EcfNode.List("AvailableLayouts", icu.Layouts.Where(l => l.Attribute("original") == null).Select(LayoutEntry)) };
            }

            /// <summary>The layouts that override those sent (matched by their original layout).</summary>
            private static IEnumerable<EcfNode> OverrideLayouts(IcuData icu, EcfNode body)
            {
                var originals = body.Items("Layouts").Select(l => l.Get("OriginalLayoutID")).ToList();
                return new[] { EcfNode.List("OverrideLayouts", icu.Layouts.Where(l => originals.Contains((string)l.Attribute("original"))).Select(LayoutEntry)) };
            }

            private static EcfNode LayoutEntry(XElement layout)
            {
                return EcfNode.Object(null,
                    new EcfNode("LayoutID", (string)layout.Attribute("id")),
                    new EcfNode("LayoutName", (string)layout.Attribute("name")),
                    new EcfNode("OriginalLayoutID", (string)layout.Attribute("original") ?? (string)layout.Attribute("id")));
            }

            /// <summary>The layout LayoutID names: its columns, widgets and the commands they use.</summary>
            private IEnumerable<EcfNode> DashboardLayout(IcuData icu, EcfNode body, ref string error)
            {
                XElement layout = icu.Layouts.FirstOrDefault(l => (string)l.Attribute("id") == body.Get("LayoutID"));
                if (layout == null)
                {
                    error = "Layout " + body.Get("LayoutID") + " is not defined on " + _data.Environment;
                    return null;
                }

                string[] widths = ((string)layout.Attribute("widths") ?? "100").Split(',');
                return LayoutEntry(layout).Children.Concat(new[]
                {
                    new EcfNode("NumberOfColumns", widths.Length.ToString()),
                    EcfNode.Values("ColumnWidths", widths),
                    new EcfNode("RefreshInterval", (string)layout.Attribute("refresh")),
                    EcfNode.List("Widgets", layout.Elements("widget").Select(w => EcfNode.Object(null,
                        new EcfNode("HgmID", (string)w.Attribute("id")),
                        new EcfNode("Title", (string)w.Attribute("title")),
                        new EcfNode("ClassName", (string)w.Attribute("class")),
                        new EcfNode("DLLName", (string)w.Attribute("library")),
                        EcfNode.Values("Parameters", ((string)w.Attribute("parameters") ?? string.Empty).Split(new[] { '^' }, StringSplitOptions.RemoveEmptyEntries)),
                        new EcfNode("Column", (string)w.Attribute("column") ?? "1"),
                        new EcfNode("MaxHeightPercent", "100")))),
                    EcfNode.List("Commands", layout.Elements("command").Select(c => EcfNode.Object(null,
                        new EcfNode("Identifier", (string)c.Attribute("identifier")),
                        new EcfNode("CommandName", (string)c.Attribute("name")))))
                });
            }

            /// <summary>A list instance of MyListID (else SystemListID): its name and columns.</summary>
            private IEnumerable<EcfNode> InitializePatientList(IcuData icu, EcfNode body, ref string error)
            {
                string listId = string.IsNullOrEmpty(body.Get("MyListID")) ? body.Get("SystemListID") : body.Get("MyListID");
                if (listId == null || !icu.PatientListDefinitions.TryGetValue(listId, out XElement list))
                {
                    error = "Patient list " + listId + " is not defined on " + _data.Environment;
                    return null;
                }

                return new[]
                {
                    new EcfNode("InstanceID", _processId + "-" + listId),
                    new EcfNode("ListName", (string)list.Attribute("name")),
                    EcfNode.List("DataFields", ((string)list.Attribute("fields") ?? string.Empty).Split(',').Select(f => EcfNode.Object(null,
                        new EcfNode("ID", f), new EcfNode("Name", f))))
                };
            }

            /// <summary>The patients of PatientIDList the data set knows, with where they are.</summary>
            private IEnumerable<EcfNode> RecentPatients(IcuData icu, EcfNode body)
            {
                var entries = new List<EcfNode>();
                foreach (EcfNode id in body.Items("PatientIDList"))
                {
                    if (id.Value != null && icu.Patients.TryGetValue(id.Value, out Dictionary<string, string> patient))
                    {
                        entries.Add(EcfNode.Object(null,
                            new EcfNode("PatientID", id.Value),
                            new EcfNode("PatientDAT", Field(patient, "dat")),
                            new EcfNode("PatientName", Field(patient, "name")),
                            new EcfNode("EnvironmentID", _data.Environment),
                            new EcfNode("PatientTimeZoneID", Field(patient, "timeZone") ?? _data.TimeZone),
                            new EcfNode("DepartmentName", Field(patient, "department")),
                            new EcfNode("RoomName", Field(patient, "room")),
                            new EcfNode("BedName", Field(patient, "bed"))));
                    }
                }

                return new[] { EcfNode.List("RecentPatients", entries) };
            }

            /// <summary>Opens (or, with start false, closes) this session's audit session.</summary>
            private IEnumerable<EcfNode> AuditSession(bool start, ref string error)
            {
                if (_loggedInUser == null || _auditSessionOpen == start)
                {
                    error = (start ? "An audit session is already open" : "No audit session is open") + " for " + (_loggedInUser ?? "a session with no user");
                    return null;
                }

                _auditSessionOpen = start;
                return new EcfNode[0];
            }
        }
    }
}
