// Stand-in data of the database server stand-in: the environment it reports and the users it knows, read from XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace EcfDatabaseServer
{
    public sealed class DataSet
    {
        public string Environment { get; set; } = "PROOFS";

        public string Version { get; set; } = "10.2";

        public string TimeZone { get; set; } = "UTC";

        public string Culture { get; set; } = "EN-US";

        /// <summary>The fixed key applications of this environment are configured with; they prove it in the handshake.</summary>
        public string FixedKey { get; set; } = "FIXED_KEY_PLACEHOLDER";

        public Dictionary<string, User> Users { get; } = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);

        /// <summary>User id of the background user of an application and module, keyed "APPLICATION^MODULE" (case-insensitive).</summary>
        public Dictionary<string, string> BackgroundUsers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The patients, patient lists, pending events and saved preferences the ICU monitor's commands read.</summary>
        public IcuData Icu { get; private set; } = new IcuData();

        /// <summary>Master file records by INI (DorroRio.Database.RecordSearch).</summary>
        public List<Record> Records { get; } = new List<Record>();

        /// <summary>Category lists: the categories of each INI and item (DorroRio.Database.Search.CategorySearch).</summary>
        public List<Category> Categories { get; } = new List<Category>();

        /// <summary>The environment's next pause, when one is planned (DorroRio.Control.CheckPause).</summary>
        public PauseWindow Pause { get; set; }

        /// <summary>Broker tokens the environment issued (DorroRio.Control.BrokerAccessValidation).</summary>
        public List<BrokerToken> BrokerTokens { get; } = new List<BrokerToken>();

        /// <summary>Web clients by id: whether each is set up for integrated authentication (BrokerValidateLegacyToken).</summary>
        public Dictionary<string, bool> WebClients { get; } = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Global nodes by their reference (^NAME("a","b")) that RPC code reads and sets.</summary>
        public Dictionary<string, string> Globals { get; } = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>The lines of each routine RPC code can call, by routine name.</summary>
        public Dictionary<string, List<string>> Routines { get; } = new Dictionary<string, List<string>>(StringComparer.Ordinal);

        /// <summary>The key infrastructure's clients by GUID (registered, rotated and revoked while the server runs).</summary>
        public Dictionary<string, EkiClient> EkiClients { get; } = new Dictionary<string, EkiClient>(StringComparer.OrdinalIgnoreCase);

        /// <summary>How long a registered client key stays valid.</summary>
        public int KeyLifetimeDays { get; set; } = 365;

        /// <summary>The nonces of the host handshakes already made: none is taken twice.</summary>
        public HashSet<string> HandshakeNonces { get; } = new HashSet<string>(StringComparer.Ordinal);

        /// <summary>Video visits, their devices and the MyChart accounts of patients (Epic.Telemedicine.*).</summary>
        public TelemedicineData Telemedicine { get; private set; } = new TelemedicineData();

        public static DataSet Load(string file)
        {
            XElement root = XDocument.Load(file).Root;
            var data = new DataSet
            {
                Environment = (string)root.Attribute("environment") ?? "PROOFS",
                Version = (string)root.Attribute("version") ?? "10.2",
                TimeZone = (string)root.Attribute("timeZone") ?? "UTC",
                Culture = (string)root.Attribute("culture") ?? "EN-US",
                FixedKey = (string)root.Attribute("fixedKey") ?? "FIXED_KEY_PLACEHOLDER"
            };
            foreach (XElement user in root.Elements("user"))
            {
                data.Users[(string)user.Attribute("id")] = new User
                {
                    Id = (string)user.Attribute("id"),
                    Name = (string)user.Attribute("name"),
                    PasswordHash = (string)user.Attribute("passwordHash"),
                    ExpiresInDays = (int?)user.Attribute("expiresInDays") ?? 0
                };
            }

            foreach (XElement background in root.Elements("backgroundUser"))
            {
                data.BackgroundUsers[(string)background.Attribute("application") + "^" + (string)background.Attribute("module")] = (string)background.Attribute("user");
            }

            foreach (XElement record in root.Elements("record"))
            {
                data.Records.Add(new Record
                {
                    Ini = (string)record.Attribute("ini"),
                    Id = (string)record.Attribute("id"),
                    ExternalId = (string)record.Attribute("externalId"),
                    Name = (string)record.Attribute("name"),
                    State = (string)record.Attribute("state") ?? "active"
                });
            }

            foreach (XElement category in root.Elements("category"))
            {
                data.Categories.Add(new Category
                {
                    Ini = (string)category.Attribute("ini"),
                    Item = (string)category.Attribute("item"),
                    Number = (string)category.Attribute("number"),
                    Title = (string)category.Attribute("title"),
                    Abbr = (string)category.Attribute("abbr")
                });
            }

            XElement pause = root.Element("pause");
            if (pause != null)
            {
                data.Pause = new PauseWindow
                {
                    Start = Instant((string)pause.Attribute("start")),
                    End = Instant((string)pause.Attribute("end")),
                    Steps = (int?)pause.Attribute("steps") ?? 1,
                    NoticeMinutes = (int?)pause.Attribute("notice") ?? 60,
                    Message = (string)pause.Attribute("message") ?? string.Empty
                };
            }

            foreach (XElement token in root.Elements("brokerToken"))
            {
                data.BrokerTokens.Add(new BrokerToken { Token = (string)token.Attribute("token"), User = (string)token.Attribute("user"), Expires = Instant((string)token.Attribute("expires")) });
            }

            foreach (XElement client in root.Elements("webClient"))
            {
                data.WebClients[(string)client.Attribute("id")] = (string)client.Attribute("integratedAuth") == "1";
            }

            foreach (XElement global in root.Elements("global"))
            {
                data.Globals[MProcess.Key((string)global.Attribute("ref"))] = (string)global.Attribute("value");
            }

            foreach (XElement routine in root.Elements("routine"))
            {
                data.Routines[(string)routine.Attribute("name")] = routine.Elements("line").Select(l => l.Value).ToList();
            }

            data.KeyLifetimeDays = (int?)root.Attribute("keyLifetimeDays") ?? 365;
            foreach (XElement client in root.Elements("ekiClient"))
            {
                data.EkiClients[(string)client.Attribute("guid")] = new EkiClient
                {
                    Guid = (string)client.Attribute("guid"),
                    PublicKey = client.Value.Trim(),
                    Descriptor = (string)client.Attribute("descriptor"),
                    AppMnemonics = ((string)client.Attribute("apps") ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                    Active = (string)client.Attribute("active") != "0",
                    Expires = Instant((string)client.Attribute("expires"))
                };
            }

            data.Icu = IcuData.Load(root);
            data.Telemedicine = TelemedicineData.Load(root);
            return data;
        }

        /// <summary>An element's attributes by name (case-insensitive): the fields of a patient, device or provider.</summary>
        internal static Dictionary<string, string> Fields(XElement element)
        {
            return element.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value, StringComparer.OrdinalIgnoreCase);
        }

        private static DateTime Instant(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }

        /// <summary>A planned pause: notice minutes ahead it is announced; while it lasts its steps run one after another.</summary>
        public sealed class PauseWindow
        {
            public DateTime Start { get; set; }

            public DateTime End { get; set; }

            public int Steps { get; set; }

            public int NoticeMinutes { get; set; }

            public string Message { get; set; }
        }

        public sealed class BrokerToken
        {
            public string Token { get; set; }

            public string User { get; set; }

            public DateTime Expires { get; set; }
        }

        /// <summary>A client of the key infrastructure: its public key (PEM), the applications it may run and its key's expiry.</summary>
        public sealed class EkiClient
        {
            public string Guid { get; set; }

            public string PublicKey { get; set; }

            public string Descriptor { get; set; }

            public List<string> AppMnemonics { get; set; } = new List<string>();

            public bool PreventAutoRotation { get; set; }

            public bool Active { get; set; }

            public DateTime Expires { get; set; }

            public DateTime? PreviousExpires { get; set; }
        }

        /// <summary>A master file record; State is active, inactive, deleted (intentionally) or lost (not intentionally deleted).</summary>
        public sealed class Record
        {
            public string Ini { get; set; }

            public string Id { get; set; }

            public string ExternalId { get; set; }

            public string Name { get; set; }

            public string State { get; set; }
        }

        public sealed class Category
        {
            public string Ini { get; set; }

            public string Item { get; set; }

            public string Number { get; set; }

            public string Title { get; set; }

            public string Abbr { get; set; }
        }

        public sealed class User
        {
            public string Id { get; set; }

            public string Name { get; set; }

            public string PasswordHash { get; set; }

            public int ExpiresInDays { get; set; }
        }
    }
}
