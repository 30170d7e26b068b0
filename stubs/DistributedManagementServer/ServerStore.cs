// Stand-in for the distributed agent's management server: the data it holds, in one JSON file.
//   { "ActivationKeys": [ "<base64>" ], "ServerKey": "<base64 RSA key blob, made at first start>",
//     "ServerPublicKey": "<hex of the public key blob, what the agent's install takes as /PK>",
//     "Machines": [ { "ClientGuid": "...", "PublicKey": "<base64>", "Hostname": "...", "Jobs": [ DistributedActionJob... ],
//                     "CloudServiceToken": { AccessToken, for a machine authorized as a gateway collector },
//                     "LifecycleConfiguration": { LifecycleSubsystemConfiguration } } ],
//     "Settings": { DistributedSettings... }, "SettingsTimestamp": "2026-01-01T00:00:00Z",
//     "Results": { "<ClientGuid>": [ DistributedResult... ] }, "SavedSettings": { "<ClientGuid>": timestamp } }
// Tokens handed out by the auth call are held in memory only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DistributedManagementServer
{
    public class ServerStore
    {
        // Statuses after which a job is not handed out again (DistributedActionStatus: MaxAttemptsReached 1, Warning 4,
        // Success 32, Skipped 4096); a job whose result is an error goes out again at the next check-in.
        private const int CompletedStatuses = 1 | 4 | 32 | 4096;

        private readonly string _path;
        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private readonly JObject _data;

        public ServerStore(string path)
        {
            _path = path;
            _data = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
            if (_data["ServerKey"] == null)
            {
                using (var rsa = new RSACryptoServiceProvider(2048) { PersistKeyInCsp = false })
                {
                    _data["ServerKey"] = Convert.ToBase64String(rsa.ExportCspBlob(true));
                    _data["ServerPublicKey"] = BitConverter.ToString(rsa.ExportCspBlob(false)).Replace("-", string.Empty);
                }

                Save();
            }
        }

        public byte[] ServerKey => Convert.FromBase64String((string)_data["ServerKey"]);

        /// <summary>
        /// Enrols a machine whose activation key the server holds; its client GUID is the one it asked for when free.
        /// Null for an unknown activation key.
        /// </summary>
        public Guid? Register(byte[] activationKey, Guid requestedGuid, byte[] publicKey, string hostname)
        {
            lock (_lock)
            {
                var keys = (_data["ActivationKeys"] as JArray)?.Select(k => (string)k) ?? Enumerable.Empty<string>();
                if (activationKey == null || !keys.Contains(Convert.ToBase64String(activationKey)))
                {
                    return null;
                }

                var guid = requestedGuid != Guid.Empty && Machine(requestedGuid.ToString()) == null ? requestedGuid : Guid.NewGuid();
                if (!(_data["Machines"] is JArray machines))
                {
                    _data["Machines"] = machines = new JArray();
                }

                machines.Add(new JObject
                {
                    ["ClientGuid"] = guid.ToString(),
                    ["PublicKey"] = Convert.ToBase64String(publicKey),
                    ["Hostname"] = hostname,
                    ["Jobs"] = new JArray(),
                });
                Save();
                return guid;
            }
        }

        /// <summary>The public key a machine registered with, or null for an unknown machine.</summary>
        public byte[] PublicKeyOf(string clientGuid)
        {
            lock (_lock)
            {
                var key = (string)Machine(clientGuid)?["PublicKey"];
                return key == null ? null : Convert.FromBase64String(key);
            }
        }

        private JObject Machine(string clientGuid) =>
            (_data["Machines"] as JArray)?.OfType<JObject>()
                .FirstOrDefault(m => string.Equals((string)m["ClientGuid"], clientGuid, StringComparison.OrdinalIgnoreCase));

        /// <summary>A token for a machine the server knows (by its client GUID); null for any other.</summary>
        public string IssueToken(string clientGuid)
        {
            lock (_lock)
            {
                if (clientGuid == null || Machine(clientGuid) == null)
                {
                    return null;
                }

                var token = Guid.NewGuid().ToString("N");
                _tokens[token] = (string)Machine(clientGuid)["ClientGuid"];
                return token;
            }
        }

        /// <summary>The machine a token was issued to, or null.</summary>
        public string ClientOf(string token)
        {
            lock (_lock)
            {
                return token != null && _tokens.TryGetValue(token, out var guid) ? guid : null;
            }
        }

        public JObject Settings(string clientGuid)
        {
            lock (_lock)
            {
                var settings = (JObject)(_data["Settings"]?.DeepClone() ?? new JObject());
                settings["Timestamp"] = _data["SettingsTimestamp"] ?? new JValue(new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc));
                return settings;
            }
        }

        public void SettingsSaved(string clientGuid, JToken timestamp)
        {
            lock (_lock)
            {
                Section("SavedSettings")[clientGuid] = timestamp;
                Save();
            }
        }

        /// <summary>The cloud service token held for the machine; null (the server's "none") for any other.</summary>
        public JToken CloudServiceToken(string clientGuid)
        {
            lock (_lock)
            {
                return Machine(clientGuid)?["CloudServiceToken"]?.DeepClone() ?? JValue.CreateNull();
            }
        }

        /// <summary>The lifecycle configuration held for the machine; a machine without one is not lifecycle-managed.</summary>
        public JToken LifecycleConfiguration(string clientGuid)
        {
            lock (_lock)
            {
                return Machine(clientGuid)?["LifecycleConfiguration"]?.DeepClone() ?? new JObject { ["IsEnabled"] = false };
            }
        }

        /// <summary>The machine's jobs that have no finished result yet.</summary>
        public JObject Actions(string clientGuid)
        {
            lock (_lock)
            {
                var results = Section("Results")[clientGuid] as JArray ?? new JArray();
                var finished = new HashSet<long>(results.OfType<JObject>()
                    .Where(r => ((int?)r["Status"] & CompletedStatuses) != 0)
                    .Select(r => (long)r["ActionId"]));
                var jobs = (Machine(clientGuid)?["Jobs"] as JArray ?? new JArray()).OfType<JObject>()
                    .Where(j => !finished.Contains((long)j["Id"]));
                return new JObject { ["ActionJobs"] = new JArray(jobs), ["IsAgentUpdate"] = false };
            }
        }

        /// <summary>Keeps the latest result of each action, as the agent's own result collection does.</summary>
        public int AddResults(string clientGuid, JArray posted)
        {
            lock (_lock)
            {
                var results = Section("Results")[clientGuid] as JArray ?? new JArray();
                foreach (var result in posted.OfType<JObject>())
                {
                    foreach (var old in results.OfType<JObject>().Where(r => (long)r["ActionId"] == (long)result["ActionId"]).ToList())
                    {
                        old.Remove();
                    }

                    results.Add(result);
                }

                Section("Results")[clientGuid] = results;
                Save();
                return posted.Count;
            }
        }

        public void Record(string clientGuid, string call, JToken body)
        {
            lock (_lock)
            {
                var calls = Section("Calls")[clientGuid] as JArray ?? new JArray();
                calls.Add(new JObject { ["Call"] = call, ["Body"] = body });
                Section("Calls")[clientGuid] = calls;
                Save();
            }
        }

        private JObject Section(string name)
        {
            if (!(_data[name] is JObject section))
            {
                _data[name] = section = new JObject();
            }

            return section;
        }

        private void Save()
        {
            File.WriteAllText(_path, _data.ToString(Formatting.Indented));
        }
    }
}
