/*
 * Runs checks in-process. On first construction it scans the loaded assemblies and then the plugin
 * DLL folder for ICheck types tagged with SPCheck. It creates one instance per mnemonic in a
 * static dictionary that every caller shares, and ExecuteCheck dispatches the row's mnemonic to
 * that instance. Loading happens once per process behind a lock, so later constructors reuse the
 * dictionary. The first type registered for a mnemonic wins, so loaded-assembly types take
 * precedence over plugin types with the same mnemonic, and conflicts are only logged.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;

using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class LocalCheckCaller : CheckCaller
    {
        private static readonly object _lockLocalCheckList = new object();
        /// <summary>
        /// Maps an SPCheck mnemonic to the single ICheck instance that every execution of that
        /// mnemonic reuses.
        /// </summary>
        private static readonly Dictionary<string, ICheck> LocalCheckList = new Dictionary<string, ICheck>();
        private static bool _localCheckListLoaded = false;

        public LocalCheckCaller(HIChecksRow checkRow, ResourceDS.ResourceRow resource, bool runOnDemand, bool runDependencies,
            LevelOfDetail level) : base(checkRow, resource, runOnDemand, runDependencies, level)
        {
            // Double-checked: the unlocked test skips the lock once loading is done, and the test
            // inside the lock stops a second thread from loading again after it waited.
            if (!_localCheckListLoaded)
                lock (_lockLocalCheckList)
                    if (!_localCheckListLoaded)
                    {
                        // Loaded-assembly scanning runs before plugin loading, and UpdateCheckList
                        // keeps the first type per mnemonic, so this order decides which type wins
                        // a conflict.
                        PopulateLocalCheckList();
                        PopulateFromPlugins();
                        // Set only after both scans finish, so other threads never skip the lock
                        // while the dictionary is still being filled.
                        _localCheckListLoaded = true;
                    }
        }

        protected static void PopulateLocalCheckList()
        {
            IEnumerable<Type> types = null;

            try
            {
                // GetTypes throws if any assembly cannot be enumerated. The types of that assembly
                // that did load are still scanned.
                types = AppDomain.CurrentDomain.GetAssemblies().SelectMany(asm => HICheckCommon.GetLoadableTypes(asm)).Where(type => typeof(ICheck).IsAssignableFrom(type)).ToList();
            }
            catch
            {
            }

            if (types != null)
                UpdateCheckList(types);
        }

        protected static void PopulateFromPlugins()
        {
            // The plugin folder comes from the HIChecks-Directory-RelativePath app setting, and
            // only types assignable to ICheck are asked for.
            var types = HICheckCommon.GetTypesFromDLLs(ConfigurationManager.AppSettings["HIChecks-Directory-RelativePath"], typeof(ICheck));

            if (types != null)
                UpdateCheckList(types);
        }

        private static void UpdateCheckList(IEnumerable<Type> types)
        {
            foreach (var type in types)
            {
                // A type may carry several SPCheck attributes and is registered once under each
                // mnemonic.
                foreach(SPCheck attribute in type.GetCustomAttributes(typeof(SPCheck), false))
                {
                    if (attribute != null)
                    {
                        if (!LocalCheckList.ContainsKey(attribute.Mnemonic))
                        {
                            // GetConstructor with EmptyTypes finds only a public parameterless
                            // constructor; types without one are skipped without a log entry.
                            var constructor = type.GetConstructor(Type.EmptyTypes);
                            if (constructor != null)
                            {
                                var instance= constructor.Invoke(null);
                                LocalCheckList.Add(attribute.Mnemonic, (ICheck)instance);
                            }
                        }
                        else if (LocalCheckList[attribute.Mnemonic].GetType() != type)
                        {
                            CommonUtilities.WriteEventLogEntry(
                                string.Format(
                                    "{0}: {1} ({2}) already implements the ICheck interface for the SPCheck mnemonic {3}."
                                        + @" No more than one class can implement ICheck for a given mnemonic. {4} ({5}) will not be executed.",
                                    "HICheckExecution",
                                    LocalCheckList[attribute.Mnemonic].GetType().AssemblyQualifiedName,
                                    LocalCheckList[attribute.Mnemonic].GetType().Assembly.CodeBase,
                                    attribute.Mnemonic,
                                    type.AssemblyQualifiedName, 
                                    type.Assembly.CodeBase),
                                EventLogEntryType.Warning, EventLogSource);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the inherited Level, so the stored instance receives the detail level of this
        /// caller on each call.
        /// </summary>
        public override ResultFromCheck ExecuteCheck()
        {
            var result = new ResultFromCheck();

            if (LocalCheckList != null && LocalCheckList.ContainsKey(HICheck.Mnemonic))
            {
                var check = LocalCheckList[HICheck.Mnemonic];

                // A registered check that reports itself unsupported yields a NotApplicable result
                // instead of running.
                if (check.IsCheckSupported())
                    result = check.DoCheck(Level);
                else
                    result.Status = CheckStatus.NotApplicable;
            }
            else
                throw new InvalidHICheckException(string.Format("Can not find the code corresponding to the mnemonic '[{0}]'", HICheck.Mnemonic));

            return result;
        }

        protected override void FileResult(ResultFromCheck checkResult, DateTime timeStamp)
        {
            base.FileResult(checkResult, timeStamp);
        }
    }
}
