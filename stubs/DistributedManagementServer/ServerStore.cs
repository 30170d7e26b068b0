// Stand-in for the distributed agent's management server: the data it holds, in one JSON file.
//   { "ActivationKeys": [ "<base64>" ], "ServerKey": "<base64 RSA key blob, made at first start>",
//     "ServerPublicKey": "<hex of the public key blob, what the agent's install takes as /PK>",
//     "Machines": [ { "ClientGuid": "...", "PublicKey": "<base64>", "Hostname": "...", "Jobs": [ DistributedActionJob... ],
//                     "CloudServiceToken": { AccessToken, for a machine authorized as a gateway collector },
//                     "LifecycleConfiguration": { LifecycleSubsystemConfiguration },
//                     "GroupAssociation": "<group the machine is associated with>", "Environments": [ <environment id> ],
//                     "EpicKeys": [ MachineEnvironmentEpicKey... ], "ValidationParameters": [ NamedValidationParameters... ],
//                     "CollectorAuthentication": [ { AgentGuid, PublicKey, Blocked, Applied } ] } ],
//     "Environments": [ { "EnvironmentId": 1, "EnvironmentName": "...", "TimeZones": [ ... ], "MajorVersion": "...",
//                         "RegistrationTokens": { "<application>": "<token>" } } ],
//     "PrinterDriverSettings": [ PrinterDriverSettings... ], "MachineAliases": { "<hostname>": "<ClientGuid>" },
//     "Settings": { DistributedSettings... }, "SettingsTimestamp": "2026-01-01T00:00:00Z",
//     "Results": { "<ClientGuid>": [ DistributedResult... ] }, "SavedSettings": { "<ClientGuid>": timestamp } }
// Files the agent downloads are in the folder "files" beside the data file: files/<kind>/<id>/<file> for the kinds
// packagefile, applicationfile, feature and script, and files/agent/<file> for the agent's installer.
// Tokens handed out by the auth call are held in memory only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DistributedManagementServer
{
    public class ServerStore
    {
        // Statuses after which a job is not handed out again (DistributedActionStatus: MaxAttemptsReached 1, Warning 4,
        // Success 32, Skipped 4096); a job whose result is an error goes out again at the next check-in.
        private const int CompletedStatuses = 1 | 4 | 32 | 4096;

        // Download kinds and the member of a job's data that names the file by its id.
        private static readonly (string Kind, string IdMember)[] DownloadKinds =
            { ("packagefile", "PackageFileId"), ("applicationfile", "ApplicationFileId"), ("feature", "FeatureId"), ("script", "ModuleId") };

        private readonly string _path;
        private readonly string _files;
        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private readonly JObject _data;

        public ServerStore(string path)
        {
            _path = path;
            _files = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), "files");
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
                var jobs = Jobs(clientGuid).Where(j => !finished.Contains((long)j["Id"])).Select(WithFile);
                return new JObject { ["ActionJobs"] = new JArray(jobs), ["IsAgentUpdate"] = false };
            }
        }

        private IEnumerable<JObject> Jobs(string clientGuid) => (Machine(clientGuid)?["Jobs"] as JArray ?? new JArray()).OfType<JObject>();

        /// <summary>
        /// A download job names its file by id (the agent's installer by its worker); the job goes out with the file's
        /// name, size and SHA-256 hash as the server holds it, unless the job gives a hash itself.
        /// </summary>
        private JObject WithFile(JObject job)
        {
            var data = job["DataString"]?.Type == JTokenType.String ? JObject.Parse((string)job["DataString"]) : null;
            if (data == null || data["FileHash"] != null)
            {
                return job;
            }

            string file = ((string)job["WorkerTypeName"])?.Contains("DownloadAgentWorker") == true ? HeldFile("agent", null)
                : DownloadKinds.Where(k => data[k.IdMember] != null).Select(k => HeldFile(k.Kind, (string)data[k.IdMember])).FirstOrDefault();
            if (file == null)
            {
                return job;
            }

            using (var sha = SHA256.Create())
            {
                data["FileHash"] = string.Concat(sha.ComputeHash(File.ReadAllBytes(file)).Select(b => b.ToString("x2")));
            }

            data["FileName"] = data["FileName"] ?? Path.GetFileName(file);
            data["FileSize"] = new FileInfo(file).Length;
            data["FileHashAlgorithm"] = "Sha256";
            var sent = (JObject)job.DeepClone();
            sent["DataString"] = data.ToString(Formatting.None);
            return sent;
        }

        private string HeldFile(string kind, string id)
        {
            var folder = Path.Combine(_files, kind, id ?? string.Empty);
            return Directory.Exists(folder) ? Directory.GetFiles(folder).OrderBy(f => f).FirstOrDefault() : null;
        }

        /// <summary>
        /// The file a download asks for, when the job it names (-1: none) is one of the machine's; null otherwise.
        /// </summary>
        public string DownloadFile(string clientGuid, string kind, string id, string jobId)
        {
            lock (_lock)
            {
                if (kind != "agent" && (id == null || (jobId != "-1" && !Jobs(clientGuid).Any(j => (string)j["Id"] == jobId))))
                {
                    return null;
                }

                return DownloadKinds.Any(k => k.Kind == kind) || kind == "agent" ? HeldFile(kind, id) : null;
            }
        }

        /// <summary>The machine's host name as it reports it; a blank one is refused.</summary>
        public JObject UpdateMachineName(string clientGuid, string hostname)
        {
            lock (_lock)
            {
                if (string.IsNullOrWhiteSpace(hostname))
                {
                    return Failed("No hostname was sent.");
                }

                Machine(clientGuid)["Hostname"] = hostname;
                Save();
                return Succeeded();
            }
        }

        /// <summary>
        /// Clears the group the machine is associated with, so it is associated anew (GroupAssociationStatusResult:
        /// Success 1); a machine in no group is not valid for a reset (0).
        /// </summary>
        public JObject ResetGroupAssociation(string clientGuid)
        {
            lock (_lock)
            {
                var machine = Machine(clientGuid);
                int result = machine == null ? -1 : machine.Remove("GroupAssociation") ? 1 : 0;
                Save();
                return new JObject { ["Result"] = result };
            }
        }

        /// <summary>
        /// Adds the host name to the alias list for this machine (a non-persistent image's parent) or takes it off; a
        /// name that is another machine's alias is refused.
        /// </summary>
        public JObject MachineAlias(string clientGuid, string hostname, bool add)
        {
            lock (_lock)
            {
                if (string.IsNullOrWhiteSpace(hostname))
                {
                    return Failed("No hostname was sent.");
                }

                var aliases = Section("MachineAliases");
                var name = hostname.ToLowerInvariant();
                var holder = (string)aliases[name];
                if (holder != null && !string.Equals(holder, clientGuid, StringComparison.OrdinalIgnoreCase))
                {
                    return Failed($"{hostname} is an alias of another machine.");
                }

                if (add)
                {
                    aliases[name] = clientGuid;
                }
                else
                {
                    aliases.Remove(name);
                }

                Save();
                return Succeeded();
            }
        }

        /// <summary>
        /// The key changes each environment of the machine needs (EpicKeySetupOperation): a key where it has none
        /// (inactive on a parent image), activation of a key it saved inactive, rotation of a key marked Rotate.
        /// </summary>
        public JObject EpicKeyChanges(string clientGuid, bool isParentImage)
        {
            lock (_lock)
            {
                var changes = new JArray();
                foreach (var environment in MachineEnvironments(clientGuid))
                {
                    var key = Key(clientGuid, (int)environment["EnvironmentId"]);
                    string operation = key == null ? (isParentImage ? "CreateInactiveNewKey" : "CreateAndActivateNewKey")
                        : isParentImage ? null
                        : (bool?)key["Saved"] != true ? "ActivateSavedKey"
                        : (bool?)key["Rotate"] == true ? "RotateExistingKey" : null;
                    if (operation != null)
                    {
                        changes.Add(new JObject
                        {
                            ["EnvironmentId"] = environment["EnvironmentId"], ["EnvironmentName"] = environment["EnvironmentName"],
                            ["Operation"] = operation, ["TimeZones"] = environment["TimeZones"] ?? new JArray(), ["RegisteredGuid"] = key?["KeyGuid"],
                        });
                    }
                }

                return new JObject { ["EnvironmentsNeedKeyChanges"] = changes };
            }
        }

        /// <summary>Registers the machine's new public keys, one per environment of the machine.</summary>
        public JObject SaveEpicKeys(string clientGuid, JArray keys)
        {
            lock (_lock)
            {
                var ids = MachineEnvironments(clientGuid).Select(e => (int)e["EnvironmentId"]).ToList();
                var unknown = keys.Select(k => (int)k["EnvironmentId"]).Where(id => !ids.Contains(id)).ToList();
                if (unknown.Count > 0)
                {
                    return KeysFailed($"Environment(s) {string.Join(", ", unknown)} are not this machine's.");
                }

                var machineKeys = Machine(clientGuid)["EpicKeys"] as JArray ?? new JArray();
                foreach (var key in keys.OfType<JObject>())
                {
                    machineKeys.Where(k => (int)k["EnvironmentId"] == (int)key["EnvironmentId"]).ToList().ForEach(k => k.Remove());
                    key["Rotate"] = false;
                    machineKeys.Add(key);
                }

                Machine(clientGuid)["EpicKeys"] = machineKeys;
                Save();
                return new JObject { ["Success"] = true, ["ErrorMessage"] = string.Empty };
            }
        }

        /// <summary>Marks the machine's keys of the given environments as saved (active) on the machine.</summary>
        public JObject EpicKeysSaved(string clientGuid, JArray environmentIds)
        {
            lock (_lock)
            {
                var missing = environmentIds.Select(id => (int)id).Where(id => Key(clientGuid, id) == null).ToList();
                if (missing.Count > 0)
                {
                    return KeysFailed($"No key is registered for environment(s) {string.Join(", ", missing)}.");
                }

                foreach (var id in environmentIds)
                {
                    Key(clientGuid, (int)id)["Saved"] = true;
                }

                Save();
                return new JObject { ["Success"] = true, ["ErrorMessage"] = string.Empty };
            }
        }

        /// <summary>
        /// The registration token an environment of the machine holds for an application; an environment that holds
        /// none is one that does not support them.
        /// </summary>
        public JObject RegistrationToken(string clientGuid, int? environmentId, string application)
        {
            lock (_lock)
            {
                var tokens = MachineEnvironments(clientGuid).FirstOrDefault(e => (int)e["EnvironmentId"] == environmentId)?["RegistrationTokens"] as JObject;
                var token = application == null ? null : (string)tokens?[application];
                return new JObject { ["Succeeded"] = token != null, ["EnvironmentUnsupported"] = tokens == null, ["RegistrationToken"] = token };
            }
        }

        /// <summary>The major version of each environment asked for that the server knows.</summary>
        public JObject EnvironmentVersions(JArray environmentIds)
        {
            lock (_lock)
            {
                var map = new JObject();
                foreach (var environment in Environments().Where(e => environmentIds.Any(id => (int)id == (int)e["EnvironmentId"]) && e["MajorVersion"] != null))
                {
                    map[(string)environment["EnvironmentId"]] = environment["MajorVersion"];
                }

                return new JObject { ["EnvironmentToMajorVersionMap"] = map };
            }
        }

        public JToken ValidationParameters(string clientGuid)
        {
            lock (_lock)
            {
                return Machine(clientGuid)?["ValidationParameters"]?.DeepClone() ?? new JArray();
            }
        }

        /// <summary>The collector's agent keys to apply: all of them when asked, else those not applied yet.</summary>
        public JObject CollectorAuthentication(string clientGuid, bool loadAll)
        {
            lock (_lock)
            {
                var actions = (Machine(clientGuid)?["CollectorAuthentication"] as JArray ?? new JArray()).OfType<JObject>()
                    .Where(a => loadAll || (bool?)a["Applied"] != true);
                return new JObject { ["GuidKeyActions"] = new JArray(actions.Select(a => a.DeepClone())) };
            }
        }

        public void CollectorAuthenticationApplied(string clientGuid, JArray applied)
        {
            lock (_lock)
            {
                foreach (var action in (Machine(clientGuid)?["CollectorAuthentication"] as JArray ?? new JArray()).OfType<JObject>()
                    .Where(a => applied.Any(p => string.Equals((string)p["AgentGuid"], (string)a["AgentGuid"], StringComparison.OrdinalIgnoreCase))))
                {
                    action["Applied"] = true;
                }

                Save();
            }
        }

        public JToken PrinterDriverSettings(string id)
        {
            lock (_lock)
            {
                return (_data["PrinterDriverSettings"] as JArray)?.FirstOrDefault(p => (string)p["Id"] == id)?.DeepClone();
            }
        }

        private IEnumerable<JObject> Environments() => (_data["Environments"] as JArray ?? new JArray()).OfType<JObject>();

        private IEnumerable<JObject> MachineEnvironments(string clientGuid)
        {
            var ids = (Machine(clientGuid)?["Environments"] as JArray ?? new JArray()).Select(id => (int)id).ToList();
            return Environments().Where(e => ids.Contains((int)e["EnvironmentId"]));
        }

        private JObject Key(string clientGuid, int environmentId) =>
            (Machine(clientGuid)?["EpicKeys"] as JArray)?.OfType<JObject>().FirstOrDefault(k => (int)k["EnvironmentId"] == environmentId);

        private static JObject Succeeded() => new JObject { ["Success"] = true, ["Error"] = null };

        private static JObject Failed(string error) => new JObject { ["Success"] = false, ["Error"] = error };

        private static JObject KeysFailed(string error) => new JObject { ["Success"] = false, ["ErrorMessage"] = error };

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
