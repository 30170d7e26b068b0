// Stand-in data of the database server stand-in for video visits (Epic.Telemedicine.*): the devices visits run on,
// providers, visits by CSN, visit types for test sessions, on-demand reasons and patients' MyChart accounts; and, while
// it runs, who joined each visit, its streaming and hardware statuses and the queue of on-demand visits.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace EcfDatabaseServer
{
    public sealed class TelemedicineData
    {
        /// <summary>Devices by id; each one's fields by attribute name, as the client's Device names them (case-insensitive).</summary>
        public Dictionary<string, Dictionary<string, string>> Devices { get; } = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Providers by id: name and type.</summary>
        public Dictionary<string, Dictionary<string, string>> Providers { get; } = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, Visit> Visits { get; } = new Dictionary<string, Visit>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The device a test session of each visit type runs on.</summary>
        public Dictionary<string, string> VisitTypes { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>On-demand reasons for visit by id: the device and provider a queued visit gets, and whether it offers eCheck-In.</summary>
        public Dictionary<string, Dictionary<string, string>> OnDemandReasons { get; } = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public List<Account> Accounts { get; } = new List<Account>();

        public static TelemedicineData Load(XElement root)
        {
            var data = new TelemedicineData();
            foreach (XElement device in root.Elements("telemedicineDevice"))
            {
                data.Devices[(string)device.Attribute("id")] = DataSet.Fields(device);
            }

            foreach (XElement provider in root.Elements("telemedicineProvider"))
            {
                data.Providers[(string)provider.Attribute("id")] = DataSet.Fields(provider);
            }

            foreach (XElement visit in root.Elements("videoVisit"))
            {
                data.Visits[(string)visit.Attribute("csn")] = new Visit
                {
                    Csn = (string)visit.Attribute("csn"),
                    Patient = (string)visit.Attribute("patient"),
                    Provider = (string)visit.Attribute("provider"),
                    Device = (string)visit.Attribute("device"),
                    MaxParticipants = (int?)visit.Attribute("maxParticipants") ?? 2
                };
            }

            foreach (XElement type in root.Elements("visitType"))
            {
                data.VisitTypes[(string)type.Attribute("id")] = (string)type.Attribute("device");
            }

            foreach (XElement reason in root.Elements("onDemandReason"))
            {
                data.OnDemandReasons[(string)reason.Attribute("id")] = DataSet.Fields(reason);
            }

            foreach (XElement account in root.Elements("myChartAccount"))
            {
                data.Accounts.Add(new Account
                {
                    Id = (string)account.Attribute("id"),
                    User = (string)account.Attribute("user"),
                    Patient = (string)account.Attribute("patient"),
                    Email = (string)account.Attribute("email") ?? string.Empty,
                    Phone = (string)account.Attribute("phone") ?? string.Empty,
                    SendEmail = (string)account.Attribute("sendEmail") == "1",
                    SendSms = (string)account.Attribute("sendSMS") == "1"
                });
            }

            return data;
        }

        /// <summary>A video visit: its patient, provider and device, and what happened in it since the server started.</summary>
        public sealed class Visit
        {
            public string Csn { get; set; }

            public string Patient { get; set; }

            public string Provider { get; set; }

            public string Device { get; set; }

            public int MaxParticipants { get; set; }

            public bool OnDemand { get; set; }

            /// <summary>The key the visit's session goes by, made when it is first initialized.</summary>
            public string Key { get; set; }

            /// <summary>Users in the call, and users in its waiting room.</summary>
            public HashSet<string> Joined { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            public HashSet<string> Waiting { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            public int StreamingStatus { get; set; }

            /// <summary>The last hardware status each user reported (camera, microphone, speaker failure flags).</summary>
            public Dictionary<string, int> HardwareStatus { get; } = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

            /// <summary>Whether the visit ended: someone joined and everyone hung up.</summary>
            public bool Complete { get; set; }
        }

        /// <summary>A patient's MyChart account, the user its web sessions log in as and where it wants video visit notifications.</summary>
        public sealed class Account
        {
            public string Id { get; set; }

            public string User { get; set; }

            public string Patient { get; set; }

            public string Email { get; set; }

            public string Phone { get; set; }

            public bool SendEmail { get; set; }

            public bool SendSms { get; set; }
        }
    }
}
