// Stand-in data of the database server stand-in for the ICU monitor's commands: the monitor's start settings and its
// workstation's bed, the country and locale settings files, dashboard layouts, patients (their fields by name), patient
// lists, events waiting for subscribers, and the preferences users saved (kept in memory while it runs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace EcfDatabaseServer
{
    public sealed class IcuData
    {
        /// <summary>Patients by id; each patient's fields by attribute name (case-insensitive).</summary>
        public Dictionary<string, Dictionary<string, string>> Patients { get; } = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The patient ids of each list, by list id.</summary>
        public Dictionary<string, List<string>> PatientLists { get; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The columns (patient fields) and name of each list, by list id.</summary>
        public Dictionary<string, XElement> PatientListDefinitions { get; } = new Dictionary<string, XElement>(StringComparer.OrdinalIgnoreCase);

        public List<Event> Events { get; } = new List<Event>();

        /// <summary>The monitor's start settings: each attribute of the monitor element names an InitializeMonitor setting.</summary>
        public Dictionary<string, string> MonitorSettings { get; } = new Dictionary<string, string>();

        /// <summary>The workstation's room and bed (the monitor's workstation element): a bed check answers with the patient in it.</summary>
        public XElement WorkstationBed { get; private set; }

        /// <summary>The settings files: "country" and "locale:" + locale id, each its XML.</summary>
        public Dictionary<string, string> SettingsFiles { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The dashboard layouts (their widgets and commands), in the order listed.</summary>
        public List<XElement> Layouts { get; } = new List<XElement>();

        /// <summary>Saved preferences by user: name, key parameters and value, in the order saved.</summary>
        public Dictionary<string, List<Preference>> Preferences { get; } = new Dictionary<string, List<Preference>>(StringComparer.OrdinalIgnoreCase);

        public static IcuData Load(XElement root)
        {
            var data = new IcuData();
            foreach (XElement patient in root.Elements("patient"))
            {
                data.Patients[(string)patient.Attribute("id")] = DataSet.Fields(patient);
            }

            foreach (XElement list in root.Elements("patientList"))
            {
                data.PatientLists[(string)list.Attribute("id")] = list.Elements("member").Select(m => (string)m.Attribute("patient")).ToList();
                data.PatientListDefinitions[(string)list.Attribute("id")] = list;
            }

            foreach (XElement ev in root.Elements("event"))
            {
                data.Events.Add(new Event
                {
                    PatientId = (string)ev.Attribute("patient"),
                    Type = (string)ev.Attribute("type"),
                    Context = (int?)ev.Attribute("context") ?? 0,
                    Message = (string)ev.Attribute("message")
                });
            }

            foreach (XAttribute setting in root.Elements("monitor").Attributes())
            {
                data.MonitorSettings[setting.Name.LocalName] = setting.Value;
            }

            data.WorkstationBed = root.Elements("monitor").Elements("workstation").FirstOrDefault();

            foreach (XElement file in root.Elements("settingsFile"))
            {
                data.SettingsFiles[file.Attribute("locale") == null ? "country" : "locale:" + (string)file.Attribute("locale")] = file.Elements().Single().ToString(SaveOptions.DisableFormatting);
            }

            data.Layouts.AddRange(root.Elements("layout"));
            return data;
        }

        public sealed class Event
        {
            public string PatientId { get; set; }

            public string Type { get; set; }

            public int Context { get; set; }

            public string Message { get; set; }
        }

        public sealed class Preference
        {
            public string Name { get; set; }

            public string[] Parameters { get; set; }

            public string Value { get; set; }
        }
    }
}
