using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Epic.EnterpriseMonitoring.ApplicationData;
using System.Reflection;
using System.Diagnostics;

namespace Epic.EnterpriseMonitoring
{
    [DataContract(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services")]
    public class HICheckService : IHICheckService
    {
        /// <summary>
        /// PathToChecks gets or sets the folder from which check DLLs are loaded. Setting the value is thread-safe.
        /// The value is shared by all instances of this class.
        /// </summary>
        private static string _pathToChecks;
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
        private readonly static object _lockPathToChecks = new object();
        // Common EventLogSource used throughout the HICheck library
        public static string EventLogSource = AppDomain.CurrentDomain.FriendlyName;


        public bool Ping()
        {
            return true;
        }

        /// <summary>
        /// Populates HICheckList with types implementing ICheck and decorated with the SPCheck attribute in the currently executing AppDomain.  Does not populate from folders on disk.
        /// </summary>
        protected static void PopulateCheckList()
        {
            IEnumerable<Type> types = null;
            try
            {
                // GetTypes throws on an assembly that cannot be fully loaded; the types of it that
                // did load are still scanned.
                types = AppDomain.CurrentDomain.GetAssemblies().SelectMany(asm => HICheckCommon.GetLoadableTypes(asm)).Where(type => typeof(ICheck).IsAssignableFrom(type)).ToList();
            }
            catch
            {
                // Should be no error since any valid DLL that can be loaded via GetTypesFromDLLs will already have been loaded/GACed
            }
            // Types with no SPCheck attribute or no public parameterless constructor are skipped
            // inside UpdateCheckList, so this list may hold more than gets registered.
            if (types != null) UpdateCheckList(types);
        }
        /// <summary>
        /// Populates HICheckList with types implementing ICheck and decorated with the SPCheck attribute loaded from dll files located at PathToChecks
        /// </summary>
        protected void PopulateFromPlugins()
        {
            // A null result adds nothing, so the list then holds only checks from assemblies
            // already loaded.
            IEnumerable<Type> allTypes = HICheckCommon.GetTypesFromDLLs(PathToChecks, typeof(ICheck));
            if (allTypes != null) UpdateCheckList(allTypes);
        }
        /// <summary>
        /// Updates the static HICheckList with types that are decorated with the SPCheck attribute.  Only one instance of a class for a given mnemonic will be saved to the static collection.
        /// </summary>
        private static void UpdateCheckList(IEnumerable<Type> types)
        {
            // The first type seen for a mnemonic wins. Assemblies already loaded are scanned
            // before plug-ins, so they take precedence.
            foreach (Type type in types)
            {
                //get the custom attribute
                IEnumerable<SPCheck> checkAttributes = type.GetCustomAttributes(typeof(SPCheck), false).Cast<SPCheck>();

                foreach (SPCheck checkAttribute in checkAttributes)
                {
                    if (checkAttribute != null)
                    {
                        //if the instance does not already exist in the checkAssemblyList, add it
                        if (!HICheckList.ContainsKey(checkAttribute.Mnemonic))
                        {
                            //if a iCheck exists with the sp check, only allow 1 ICheck implementation for each SPCheck mnemonic
                            ConstructorInfo constructorInfoObj = type.GetConstructor(Type.EmptyTypes);
                            // A type without a public parameterless constructor is skipped with no
                            // log entry, and a later type may still claim its mnemonic.
                            if (constructorInfoObj != null)
                            {
                                // One shared instance per mnemonic serves every DoCheck call, so
                                // ICheck implementations must tolerate concurrent use.
                                object classWithICheck = constructorInfoObj.Invoke(null);
                                HICheckList.Add(checkAttribute.Mnemonic, (ICheck)classWithICheck);
                            }
                        }
                        else if (HICheckList[checkAttribute.Mnemonic].GetType() != type)
                        {
                            // Only a different type is warned about; the same type met twice, for
                            // example from two scans, is silently ignored.
                            CommonUtilities.WriteEventLogEntry($"HICheckExecution: {HICheckList[checkAttribute.Mnemonic].GetType().AssemblyQualifiedName} ({HICheckList[checkAttribute.Mnemonic].GetType().Assembly.CodeBase}) already implements the ICheck interface for the SPCheck mnemonic {checkAttribute.Mnemonic}. No more than one class can implement ICheck for a given mnemonic. {type.AssemblyQualifiedName} ({type.Assembly.CodeBase}) will not be executed.", EventLogEntryType.Warning, EventLogSource);
                        }
                    }
                }
            }
        }

        public ResultFromCheck DoCheck(string mnemonic, LevelOfDetail level )
        {
            ResultFromCheck result = new ResultFromCheck();
            try
            {                
                // Unknown mnemonics and unsupported checks both come back as ConfigurationError
                // rather than an exception.
                ICheck iCheckInstance = GetICheckInstance(mnemonic);
                if (iCheckInstance != null && iCheckInstance.IsCheckSupported())
                    result = iCheckInstance.DoCheck( level );
                else
                    result.Status = CheckStatus.ConfigurationError;
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while loading the check list, becomes
                // FatalError with every nested message joined by "; ".
                result.Status = CheckStatus.FatalError;
                result.AddlInfo = ex.GetAllExceptionMessages("; ");
            }
            return result;
        }

        private static readonly object lockDictionary = new object();
        private static Dictionary<string, ICheck> HICheckList = new Dictionary<string, ICheck>();
        private static bool _HICheckListLoaded = false;
        /// <summary>
        /// Returns the cached instance of the ICheck-implemented class registered for the check's mnemonic, loading the check list on first use.
        /// </summary>
        private ICheck GetICheckInstance(string mnemonic)
        {
            ICheck result = null;
            // Double-checked load: the flag is set only after both populate steps finish, so other
            // threads wait on the lock rather than read a half-filled dictionary.
            if (!_HICheckListLoaded)
            {
                lock (lockDictionary)
                {
                    if (!_HICheckListLoaded)
                    {
                        PopulateCheckList();
                        PopulateFromPlugins();
                        // The list is built once per AppDomain; changing PathToChecks afterwards
                        // does not reload plug-ins.
                        _HICheckListLoaded = true;
                    }
                }
            }
            // An exception during loading leaves the flag false, so the next call retries and may
            // hit mnemonics already added.
            if (HICheckList.ContainsKey(mnemonic))
                result = HICheckList[mnemonic];
            return result;
        }
    }
}
