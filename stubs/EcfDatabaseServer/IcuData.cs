// Stand-in data of the database server stand-in for the ICU monitor's commands: patients (their fields by name),
// patient lists, events waiting for subscribers, and the preferences users saved (kept in memory while it runs).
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

        public List<Event> Events { get; } = new List<Event>();

        /// <summary>Saved preferences by user: name, key parameters and value, in the order saved.</summary>
        public Dictionary<string, List<Preference>> Preferences { get; } = new Dictionary<string, List<Preference>>(StringComparer.OrdinalIgnoreCase);

        public static IcuData Load(XElement root)
        {
            var data = new IcuData();
            foreach (XElement patient in root.Elements("patient"))
            {
                data.Patients[(string)patient.Attribute("id")] = patient.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value, StringComparer.OrdinalIgnoreCase);
            }

            foreach (XElement list in root.Elements("patientList"))
            {
                data.PatientLists[(string)list.Attribute("id")] = list.Elements("member").Select(m => (string)m.Attribute("patient")).ToList();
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
