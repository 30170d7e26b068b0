using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.Serialization;

namespace DorroRio.Authentication.DatabaseObjects
{
    /// <summary>
    /// Represents an authentication database with the given INI in HyperDB.
    /// This set of classes encapsulates the database for easy exporting.
    /// Given a database for an INI, returns records (each with their rules).
    /// </summary>
    [DataContractAttribute]
    public class AuthenticationDatabase
    {
        /// <summary>
        /// INI names the level this database belongs to, and it is the key under which
        /// AuthenticationDatabaseCollection files it.
        /// </summary>
        [DataMemberAttribute]
        public string INI { get; set; }

        /// <summary>
        /// Keyed by AuthenticationRecord.RecordID, so there is at most one record per ID.
        /// </summary>
        [DataMemberAttribute]
        public Dictionary<string,AuthenticationRecord> Records { get; set; }

        public AuthenticationDatabase()
        {
            this.Records = new Dictionary<string, AuthenticationRecord>();
        }

        public AuthenticationDatabase(string newINI)
        {
            this.Records = new Dictionary<string, AuthenticationRecord>();
            this.INI = newINI;
        }
        /// <summary>
        /// Returns null when no record has this ID. A null RecordID throws from the dictionary.
        /// </summary>
        public AuthenticationRecord GetRecord(string RecordID)
        {
            AuthenticationRecord result = null;
            this.Records.TryGetValue(RecordID, out result);
            return result; 
        }

        /// <summary>
        /// A null record or a duplicate ID is ignored, so the first record added for an ID wins.
        /// </summary>
        public void AddRecord(AuthenticationRecord newRecord)
        {
            if (newRecord == null)
            {
                return;
            }
            if (Records.ContainsKey(newRecord.RecordID))
            {
                return;
            }
            Records.Add(newRecord.RecordID, newRecord);
        }

        /// <summary>
        /// An empty ID yields a new record that is not stored, so changes to it are lost. A null ID
        /// throws on the Length check.
        /// </summary>
        public AuthenticationRecord GetCreateRecord(string RecordID)
        {
            AuthenticationRecord result = new AuthenticationRecord();

            if (RecordID.Length == 0)
            {
                return result;
            }
            // TryGetValue sets result to null on a miss, which discards the placeholder record and
            // sends the code into the create branch.
            Records.TryGetValue(RecordID, out result);
            if (result == null)
            {
                result = new AuthenticationRecord();
                result.RecordID = RecordID;
                Records.Add(RecordID, result);
            }
            return result;
        }
    }

    /// <summary>
    /// Holds one database per configuration level. The data-contract members are serialised, but
    /// XMLDescriptor and DatabaseCollection are not.
    /// </summary>
    [DataContractAttribute]
    public class AuthenticationDatabaseCollection
    {
        /// <summary>
        /// The entire system's authentication database.
        /// </summary>
        [DataMemberAttribute]
        public AuthenticationDatabase SystemCollection { get; set; }

        /// <summary>
        /// Service Area based authentication database.
        /// </summary>
        [DataMemberAttribute]
        public AuthenticationDatabase ServiceAreaCollection { get; set; }

        /// <summary>
        /// Department based authentication database.
        /// </summary>
        [DataMemberAttribute]
        public AuthenticationDatabase DepartmentCollection { get; set; }

        /// <summary>
        /// Workstation based authentication database.
        /// </summary>
        [DataMemberAttribute]
        public AuthenticationDatabase WorkstationCollection { get; set; }

        /// <summary>
        /// User-based authentication database.
        /// </summary>
        [DataMemberAttribute]
        public AuthenticationDatabase UserCollection { get; set; }

        /// <summary>
        /// Because active record descriptors change infrequently, changes to
        /// individual INIs do not increment this string. Only wholesale
        /// use changes will change it.
        /// </summary>
        public string XMLDescriptor { get; set; }

        /// <summary>
        /// Maps the INIs to their database collection.
        /// </summary>
        public Dictionary<string, AuthenticationDatabase> DatabaseCollection { get; set; }

        /// <summary>
        /// Generates an empty database collection.
        /// </summary>
        public AuthenticationDatabaseCollection()
        {
            // Each INI string here must match the key used for the same database in
            // DatabaseCollection below, or GetDatabase would return a different object than the
            // typed property.
            SystemCollection = new AuthenticationDatabase("E0A");
            ServiceAreaCollection = new AuthenticationDatabase("EAF");
            DepartmentCollection = new AuthenticationDatabase("DEP");
            WorkstationCollection = new AuthenticationDatabase("LWS");
            UserCollection = new AuthenticationDatabase("EMP");

            // DatabaseCollection holds the same instances as the typed properties. Replacing a
            // property afterwards does not update this map.
            DatabaseCollection = new Dictionary<string, AuthenticationDatabase>();
            DatabaseCollection.Add("E0A", SystemCollection);
            DatabaseCollection.Add("EAF", ServiceAreaCollection);
            DatabaseCollection.Add("DEP", DepartmentCollection);
            DatabaseCollection.Add("LWS", WorkstationCollection);
            DatabaseCollection.Add("EMP", UserCollection);
        }

        /// <summary>
        /// For a given INI, get the entire associated database.
        /// </summary>
        /// <param name="requestedINI">String, INI type.</param>
        /// <returns>Requested database, if it exists.</returns>
        public AuthenticationDatabase GetDatabase(string requestedINI)
        {
            // Returns null for an unknown INI. A null INI throws from TryGetValue.
            AuthenticationDatabase database = null;
            this.DatabaseCollection.TryGetValue(requestedINI, out database);
            return database;
        }

    }

    /// <summary>
    /// Context and ListenerKey have no DataMember, so they are lost on serialisation and only have
    /// values at run time.
    /// </summary>
    [DataContractAttribute]
    public class AuthenticationDevice
    {
        // Things only known at runtime and not generated by the configuration file
        public string Context { get; set; }

        /// <summary>
        /// Used together with Context to build the lookup key in
        /// AuthenticationDevices.GetContextKey.
        /// </summary>
        public string ListenerKey { get; set; }

        /// <summary>
        /// The ProgID of the Authentication Device, which is the unique identifier.
        /// </summary>
        [DataMemberAttribute]
        public string ProgID { get; set; }
        /// <summary>
        /// The name given to each type of authentication device (these do not
        /// have to be unique!)
        /// </summary>
        [DataMemberAttribute]
        public string Name { get; set; }
        /// <summary>
        /// If the authentication type is disabled on this computer.
        /// Currently not retrieved or stored in the configuration file.
        /// </summary>
        [DataMemberAttribute]
        public bool IsDisabled { get; set; }

        /// <summary>
        /// The unique GUID that identifies each type of authentication device.
        /// These do not necessarily exist outside of the generated configuration file.
        /// </summary>
        [DataMemberAttribute]
        public int RecordID { get; set; }

        /// <summary>
        /// Unused.
        /// </summary>
        [DataMemberAttribute]
        public int DeviceType { get; set; }
        /// <summary>
        /// Currently a flag that determines if an external smart card reader supports iButtons.
        /// </summary>
        [DataMemberAttribute]
        public int SmartCardType { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public AuthenticationDevice()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="newContext">String, context of the device.</param>
        /// <param name="newKey">String; This key isn't used for anything yet. It is intended to be
        /// a way to track individual instances of a listener for multiple
        /// instances of a specific authentication device.</param>
        /// <param name="newProgID">String, ProgID that identifies this device.</param>
        public AuthenticationDevice(string newContext, string newKey, string newProgID)
        {
            this.Context = newContext;
            this.ListenerKey = newKey;
            this.ProgID = newProgID;
        }
    }

    /// <summary>
    /// Class used to track the links between different contexts, listener keys and
    /// authentication devices.
    /// This panders to an architectural quirk in the Windows Desktop implementation 
    /// of Hypercare. This area is under development, don't rely on anything specific!
    /// </summary>
    public class AuthenticationDevices
    {
        /// <summary>
        /// Maps ProgIDs of external Authentication Devices to the ProgID needed to call.
        /// Generally, this is ProgID.interface, but could change in the future.
        /// </summary>
        public Dictionary<string, DorroRio.Authentication.AuthenticationInterfaces.IAuthenticationNET> Devices { get; set; }
        /// <summary>
        /// Keyed by GetContextKey(context, listenerKey). Each entry points back to the lowercased
        /// ProgID stored in Devices.
        /// </summary>
        public Dictionary<string, AuthenticationDevice> InfoFromContextAndKey { get; set; }


        /// <summary>
        /// All ProgID keys in Devices are lowercased, so lookups ignore case. A null ProgID throws
        /// on ToLowerInvariant.
        /// </summary>
        public AuthenticationDevices()
        {
            Devices = new Dictionary<string, DorroRio.Authentication.AuthenticationInterfaces.IAuthenticationNET>();
            InfoFromContextAndKey = new Dictionary<string, AuthenticationDevice>();
        }

        /// <summary>
        /// Tries to fetch an actual authentication device from a ProgID.
        /// </summary>
        /// <param name="progID">ProgID to search for</param>
        /// <param name="device">If present, an out variable with the IAuthenticationNET instance. Else, null.</param>
        /// <returns></returns>
        public bool TryGetValue(string progID, out DorroRio.Authentication.AuthenticationInterfaces.IAuthenticationNET device)
        {
            // Lowercasing here must match Add, or a device added as "A.B" could not be found as
            // "a.b".
            return Devices.TryGetValue(progID.ToLowerInvariant(), out device);
        }

        /// <summary>
        /// Adds an authentication device associated with a specific ProgID and context. Also used
        /// to track the context + listener key back to an actual device.
        /// </summary>
        /// <param name="progID">ProgID of the device to track</param>
        /// <param name="context">String, context this device was added</param>
        /// <param name="listenerKey">String, key related to this listener.</param>
        /// <param name="device">Actual IAuthenticationNET instance whose lifetime
        /// we are tracking.</param>
        public void Add(string progID, string context, string listenerKey,
            DorroRio.Authentication.AuthenticationInterfaces.IAuthenticationNET device)
        {            
            // Stored lowercased, so TranslateContextToProgID also returns the lowercased form.
            progID = progID.ToLowerInvariant();

            // When the ProgID is already registered, the call does nothing at all, including the
            // context link. A second context for the same device is therefore never recorded.
            if (Devices.ContainsKey(progID) == false)
            {
                Devices.Add(progID, device);
                string key = GetContextKey(context, listenerKey);
                // A context key already taken keeps its first device.
                if (InfoFromContextAndKey.ContainsKey(key) == false)
                {
                    InfoFromContextAndKey.Add(key, new AuthenticationDevice(context, listenerKey, progID));
                }
            }
        }

        /// <summary>
        /// Removes the Authentication Device associated with this ProgID. Also
        /// removes links to any context and listener keys that had this device.
        /// Linear search - can be slow!
        /// </summary>
        /// <param name="progID">String, ProgID of the device to remove.</param>
        public void Remove(string progID)
        {
            // Lowercased to match the keys written by Add.
            progID = progID.ToLowerInvariant();

            if (Devices.ContainsKey(progID))
            {
                Devices.Remove(progID);
            }
            // Only the first context entry pointing to this ProgID is removed. Add never creates
            // more than one.
            foreach (AuthenticationDevice theDevice in InfoFromContextAndKey.Values)
            {
                if (String.Compare(progID, theDevice.ProgID) == 0)
                {
                    InfoFromContextAndKey.Remove(GetContextKey(theDevice.Context, theDevice.ListenerKey));
                    // Needed as well as correct: removing from the dictionary while enumerating
                    // its Values would throw on the next iteration.
                    break;
                }
            }

        }

        /// <summary>
        /// Removes all devices.
        /// </summary>
        public void Clear()
        {
            // Drops references without calling Destroy on the devices. Use Destroy when they must
            // release resources.
            Devices = new Dictionary<string, DorroRio.Authentication.AuthenticationInterfaces.IAuthenticationNET>();
            InfoFromContextAndKey = new Dictionary<string, AuthenticationDevice>();
        }

        /// <summary>
        /// Calls Destroy() on all tracked Authentication Devices, and prepares
        /// this class for re-initialization.
        /// </summary>
        public void Destroy()
        {
            // If any device's Destroy throws, the loop stops and neither map is reset.
            foreach (DorroRio.Authentication.AuthenticationInterfaces.IAuthenticationNET device in Devices.Values)
            {
                device.Destroy();
            }
            Devices = new Dictionary<string, DorroRio.Authentication.AuthenticationInterfaces.IAuthenticationNET>();
            InfoFromContextAndKey = new Dictionary<string, AuthenticationDevice>();
        }

        /// <summary>
        /// We track a little bit of legacy information here. As an Authentication Device
        /// creates secondary instances of itself for new context/key listeners,
        /// we track which unique ProgID is associated with that particular instance.
        /// This function is used to recover that ProgID.
        /// (We need the ProgID to find the right IAuthenticationNET instance.)
        /// </summary>
        /// <param name="context">String, which context to search for.</param>
        /// <param name="listenerKey">String, which listener key to search for.</param>
        /// <returns>The correct ProgID for this context+listenerkey, or "" if not found.</returns>
        public string TranslateContextToProgID(string context, string listenerKey)
        {
            // An unmatched context and key returns "" rather than null.
            string progID = "";
            AuthenticationDevice theDevice;
            if (InfoFromContextAndKey.TryGetValue(GetContextKey(context, listenerKey), out theDevice))
            {
                progID = theDevice.ProgID;
            }

            return progID;
        }

        /// <summary>
        /// This code is a simple concatenation of a context and listener key used to
        /// uniquely identify the authentication authentication devices being used,
        /// as given by the Authentication Item Manager.
        /// </summary>
        /// <param name="context">String, the Context</param>
        /// <param name="listenerKey">String, the listener key</param>
        /// <returns></returns>
        public string GetContextKey(string context, string listenerKey)
        {
            return context + Convert.ToChar(5).ToString() + listenerKey;
        }

    }


    /// <summary>
    /// Represents a record in HyperDB.
    /// </summary>
    [DataContractAttribute]
    public class AuthenticationRecord
    {
        /// <summary>
        /// Also used as the key in AuthenticationDatabase.Records, so changing it after insertion
        /// leaves the record filed under its old ID.
        /// </summary>
        [DataMemberAttribute]
        public string RecordID { get; set; }

        /// <summary>
        /// Keyed by AuthenticationRule.Context, with at most one rule per context.
        /// </summary>
        [DataMemberAttribute]
        public Dictionary<string,AuthenticationRule> Rules { get; set; }

        public AuthenticationRecord()
        {
            this.Rules = new Dictionary<string, AuthenticationRule>();
        }

        public AuthenticationRecord(string newID)
        {
            this.Rules = new Dictionary<string, AuthenticationRule>();
            this.RecordID = newID;
        }

        /// <summary>
        /// The first rule for a context wins, and later ones are silently ignored. A null Context
        /// throws.
        /// </summary>
        public void AddRule(AuthenticationRule newRule)
        {
            if (newRule == null)
            {
                return;
            }
            if (Rules.ContainsKey(newRule.Context) == false)
            {
                Rules.Add(newRule.Context, newRule);
            }
        }

        public void RemoveRule(AuthenticationRule removedRule)
        {
            if (removedRule == null)
            {
                return;
            }
            RemoveRule(removedRule.Context);
        }

        public void RemoveRule(string context)
        {
            // An empty context is ignored. A null one throws on Length.
            if (context.Length == 0)
            {
                return;
            }
            if (Rules.ContainsKey(context))
            {
                Rules.Remove(context);
            }
        }

        public AuthenticationRule GetRule(string context)
        {
            AuthenticationRule aRule = null;

            // An empty context returns null. A null context throws.
            if (context.Length == 0)
            {
                return aRule;
            }
            Rules.TryGetValue(context, out aRule);
            return aRule;
        }

        /// <summary>
        /// An empty context gets a rule stored under the "" key, which GetRule does not return.
        /// A later GetRule("") still returns null.
        /// </summary>
        public AuthenticationRule GetCreateRule(string context)
        {
            AuthenticationRule aRule = null;
            Rules.TryGetValue(context, out aRule);
            if (aRule == null)
            {
                aRule = new AuthenticationRule();
                aRule.Context = context;
                Rules.Add(context, aRule);
            }
            return aRule;
        }
    }

    /// <summary>
    /// Represents a rule for a record.
    /// </summary>
    [DataContractAttribute]
    public class AuthenticationRule
    {
        /// <summary>
        /// Character code 16 separates device ProgIDs in the packed primary and secondary strings.
        /// </summary>
        static readonly char authDelim = Convert.ToChar(16);

        [DataMemberAttribute]
        public string Context { get; set; }

        [DataMemberAttribute]
        public List<string> PrimaryDevices { get; set; }

        [DataMemberAttribute]
        public List<string> SecondaryDevices { get; set; }

        /// <summary>
        /// Leaves PrimaryDevices and SecondaryDevices null until set or deserialised.
        /// </summary>
        public AuthenticationRule()
        {
        }

        public AuthenticationRule(string newContext, string newPrimary, string newSecondary)
        {
            this.Context = newContext;
            this.PrimaryDevices = new List<string>();
            this.SecondaryDevices = new List<string>();
            if (string.IsNullOrEmpty(newPrimary) == false)
            {
                this.PrimaryDevices.AddRange(newPrimary.Split(authDelim));
            }
            if (string.IsNullOrEmpty(newSecondary) == false)
            {
                this.SecondaryDevices.AddRange(newSecondary.Split(authDelim));
            }
        }

        /// <summary>
        /// Copies the lists, so later changes to the caller's lists do not affect the rule. Null
        /// lists throw.
        /// </summary>
        public AuthenticationRule(string context, List<string> primaryDevices, List<string> secondaryDevices)
        {
            Context = context;
            PrimaryDevices = new List<string>(primaryDevices);
            SecondaryDevices = new List<string>(secondaryDevices);
        }
    }
}
