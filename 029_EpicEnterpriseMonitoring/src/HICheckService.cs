using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>Service that runs health-information checks found in the loaded assemblies
    /// and in plugin assemblies.
    /// </summary>
    [DataContract(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services")]
    public class HICheckService : IHICheckService
    {
        /// <summary>
        /// Only the setter takes this lock; the getter reads the field without it.
        /// </summary>
        private static readonly object _lockPathToChecks = new object();
        private static string _pathToChecks;

        /// <summary>
        /// Event source for log entries that are made.
        /// </summary>
        public static string EventLogSource = AppDomain.CurrentDomain.FriendlyName;

        /// <summary>
        /// List of Hyperspace checks
        /// </summary>
        private static Dictionary<string, ICheck> HICheckList = new Dictionary<string, ICheck>();

        /// <summary>
        /// Lock protecting the registry of HICheckExecution
        /// </summary>
        private static readonly object lockDictionary = new object();

        /// <summary>
        /// Whether or not HICheckList has been loaded.
        /// </summary>
        private static bool _HICheckListLoaded = false;

        /// <summary>Sets or retrieves the path where the plugin dlls are located.</summary>
        public static string PathToChecks
        {
            get
            {
                return _pathToChecks;
            }
            set
            {
                lock (_lockPathToChecks)
                {
                    _pathToChecks = value;
                }
            }
        }

        /// <summary>Reports back to the caller that the service is up and running and no ping is lost in the network.</summary>
        /// <returns>true if the service is up and running, fault exception in case of failure.</returns>
        public bool Ping()
        { //used to ensure that the app is up and running
            return true;
        }

        /// <summary>
        /// Find all classes that implement the ICheck interface in the AppDomain
        /// and stash them away to be ready to be called.
        /// </summary>
        protected static void PopulateCheckList()
        {
            IEnumerable<Type> types = null;
            // loading the types of an assembly might fail... so ignore it.
            try
            {
                // ToList forces evaluation inside the try. An assembly whose GetTypes throws
                // still gives the types of it that did load.
                types = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(asm => HICheckCommon.GetLoadableTypes(asm))
                    .Where(type => typeof(ICheck).IsAssignableFrom(type))
                    .ToList();
            }
            catch { }
            if (types != null)
            {
                UpdateCheckList(types);
            }
        }

        /// <summary>
        /// Find all classes that implement the ICheck interface in the plugin .dll files.
        /// and stash them away to be ready to be called.
        /// </summary>
        protected void PopulateFromPlugins()
        {
            var types = HICheckCommon.GetTypesFromDLLs(PathToChecks, typeof(ICheck));
            if (types != null)
            {
                UpdateCheckList(types);
            }
        }

        /// <summary>
        /// Parses the types for classes that implement ICheck with an SPCheck attribute.
        /// </summary>
        /// <param name="types">Types to search</param>
        private static void UpdateCheckList(IEnumerable<Type> types)
        {
            foreach (var type in types)
            {
                foreach (SPCheck spCheck in type.GetCustomAttributes(typeof(SPCheck), false))
                {
                    if (spCheck != null)
                    {
                        // The first type seen for a mnemonic wins. Loaded assemblies are scanned
                        // before plugins, so a loaded check shadows a plugin check with the same
                        // mnemonic.
                        if (!HICheckList.ContainsKey(spCheck.Mnemonic))
                        {
                            ConstructorInfo ctor = type.GetConstructor(Type.EmptyTypes);
                            // Only a public parameterless constructor is accepted. Types without
                            // one, including the ICheck interface itself, are skipped without a
                            // log entry.
                            if (ctor != null)
                            {
                                // A throwing constructor aborts the load before the loaded flag is
                                // set, so the next DoCheck retries; entries already added stay.
                                var obj = ctor.Invoke(null);
                                // One instance per mnemonic is shared by all callers and threads.
                                HICheckList.Add(spCheck.Mnemonic, (ICheck)obj);
                            }
                        }
                        else if (HICheckList[spCheck.Mnemonic].GetType() != type)
                        {
                            // Handle multiple SPCheck classes with identical Mnemonic
                            // Only one SPCheck class shall exist for each Mnemonic.
                            // In the event that two SPChecks with the same Mnemonic exist, only one should execute.
                            // Log an event in the Event Viewer to raise awareness of this error.
                            CommonUtilities.WriteEventLogEntry($"HICheckExecution: {HICheckList[spCheck.Mnemonic].GetType().AssemblyQualifiedName} ({HICheckList[spCheck.Mnemonic].GetType().Assembly.CodeBase}) already implements the ICheck interface for the SPCheck mnemonic {spCheck.Mnemonic}. No more than one class can implement ICheck for a given mnemonic. {type.AssemblyQualifiedName} ({type.Assembly.CodeBase}) will not be executed.", EventLogEntryType.Warning, EventLogSource);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exercises a given check if it is loaded. If it isn't loaded, reports that the check isn't supported.
        /// </summary>
        /// <param name="mnemonic">The mnemonic of the check.</param>
        /// <param name="level">The level of detail.</param>
        public ResultFromCheck DoCheck(string mnemonic, LevelOfDetail level)
        {
            ResultFromCheck r = new ResultFromCheck();
            try
            {
                // Find the check and execute it.
                ICheck check = GetICheckInstance(mnemonic);
                // An unknown mnemonic and an unsupported check both report NotSupportedOnClient.
                if (check != null && check.IsCheckSupported())
                {
                    r = check.DoCheck(level);
                }
                else
                {
                    r.Status = CheckStatus.NotSupportedOnClient;
                }
            }
            catch (Exception exc)
            {
                // Every failure, including a failed first load or a null mnemonic, becomes a
                // status; DoCheck never throws.
                r.Status = CheckStatus.UnknownException;
                r.AddlInfo = exc.GetAllExceptionMessages("; ");
            }
            return r;
        }

        private ICheck GetICheckInstance(string mnemonic)
        {
            ICheck r = null;
            // Double-checked so that only the first caller pays for the load; the flag is set only
            // after both sources are scanned.
            if (!_HICheckListLoaded)
            {
                lock (lockDictionary)
                {
                    if (!_HICheckListLoaded)
                    {
                        PopulateCheckList();
                        PopulateFromPlugins();
                        _HICheckListLoaded = true;
                    }
                }
            }

            if (HICheckList.ContainsKey(mnemonic))
            {
                r = HICheckList[mnemonic];
            }
            return r;
        }


    }
}
