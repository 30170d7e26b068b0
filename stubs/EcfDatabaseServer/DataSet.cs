// Stand-in data of the database server stand-in: the environment it reports and the users it knows, read from XML.
using System;
using System.Collections.Generic;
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

            data.Icu = IcuData.Load(root);
            return data;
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
