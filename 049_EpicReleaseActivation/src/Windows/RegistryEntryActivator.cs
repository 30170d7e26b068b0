/*
 * Applies a configured list of registry key definitions, either deleting each key's subtree or
 * creating the key and then setting or removing its values. Activate calls ActivateInternal, which
 * walks every key in order. A failing key or value is reported through OnError and marks the run
 * failed, but the remaining keys and values are still processed. Base hive keys are opened through
 * the factory once per hive and view pair, cached for the run and disposed in a finally block. In
 * WhatIf mode only verbose messages are written and no key or value is changed.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Activation.Knowledgebase.Windows;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.Release.Activation.Windows
{
    /// <summary>
    /// Activates registry entry definitions for Windows machines.
    /// </summary>
    public class RegistryEntryActivator : ComponentActivatorBase
    {
        /// <summary>
        /// Maps each hive and view pair to its opened base key; a failed open is stored as null, so
        /// later keys in that hive fail without a second open attempt or a repeated error.
        /// </summary>
        private readonly Dictionary<Tuple<RegistryHive, RegistryView>, IRegistryKey> _hiveCache =
            new Dictionary<Tuple<RegistryHive, RegistryView>, IRegistryKey>();
        private readonly RegistryKeyFactory _registryKeyFactory;

        /// <summary>
        /// Instantiates an instance of <see cref="RegistryEntryActivator"/> with the specified
        /// <paramref name="configuration"/>.
        /// </summary>
        /// <param name="configuration">
        /// The configuration for this activator instance.
        /// </param>
        public RegistryEntryActivator(IRegistryEntryActivatorConfiguration configuration)
            : this(configuration, new RegistryKeyFactory())
        {
        }

        /// <summary>
        /// Both arguments are required; the public constructor supplies a new RegistryKeyFactory
        /// here.
        /// </summary>
        internal RegistryEntryActivator(IRegistryEntryActivatorConfiguration configuration, RegistryKeyFactory registryKeyFactory)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            if (registryKeyFactory == null)
            {
                throw new ArgumentNullException(nameof(registryKeyFactory));
            }

            Configuration = configuration;
            _registryKeyFactory = registryKeyFactory;
        }

        internal IRegistryEntryActivatorConfiguration Configuration { get; }

        /// <summary>
        /// When overridden in a derived class, implements the base behavior of <see cref="ComponentActivatorBase.Activate"/>.
        /// </summary>
        /// <returns><c>true</c> if activation succeeded; <c>false</c> otherwise.</returns>
        protected internal override bool ActivateInternal()
        {
            // An empty key list is only a warning and counts as success, and no hive is opened.
            if (NoKeysSpecified())
            {
                OnWarning(new NoRegistryKeyDefinitionsSpecifiedWarningData(this));
                return true;
            }

            // The finally clears the cache even when processing throws, so every hive key opened
            // in this run is disposed; the exception then reaches the catch in Activate.
            try
            {
                return ProcessAllKeys();
            }
            finally
            {
                ClearHiveCache();
            }
        }

        private bool NoKeysSpecified()
        {
            return Configuration.KeyDefinitions.Count == 0;
        }

        private bool ProcessAllKeys()
        {
            bool success = true;

            foreach (var keyDefinition in Configuration.KeyDefinitions)
            {
                bool ok = ProcessKey(keyDefinition);

                // Every key is attempted even after a failure, and success stays false once any
                // key fails: with three keys where the second fails, the result is false but the
                // third is still applied.
                if (!ok && success)
                {
                    success = false;
                }
            }

            return success;
        }

        private bool ProcessKey(IRegistryKeyDefinition keyDefinition)
        {
            var hiveKey = GetFromCacheOrOpenHiveKey(keyDefinition);

            // Null means OpenHiveKey already reported the error, either now or when an earlier key
            // in the same hive failed, so only a verbose note is added.
            if (hiveKey == null)
            {
                OnVerbose(
                    $"Unable to open hive {keyDefinition.FormatHiveName()}. Cannot process key {keyDefinition.Path} within that hive.");
                return false;
            }

            // RemoveKey takes precedence: the whole subtree is deleted and the key's value
            // definitions are ignored.
            if (keyDefinition.RemoveKey)
            {
                return DeleteKey(keyDefinition, hiveKey);
            }

            return CreateKey(keyDefinition, hiveKey);
        }

        private bool DeleteKey(IRegistryKeyDefinition keyDefinition, IRegistryKey hiveKey)
        {
            OnVerbose($"Removing {keyDefinition.Path} from {keyDefinition.FormatHiveName()}.");

            // In WhatIf mode only the message above is written and the deletion counts as
            // successful.
            if (!WhatIf)
            {
                try
                {
                    hiveKey.DeleteSubKeyTreeIfExists(keyDefinition.Path);
                }
                catch (Exception e)
                {
                    // Any exception from the delete becomes a DeleteKeyFailed error plus debug
                    // detail and fails this key only.
                    OnError(new DeleteKeyFailedErrorData(keyDefinition, e, this));
                    OnDebug(e);
                    return false;
                }
            }

            return true;
        }

        private bool CreateKey(IRegistryKeyDefinition keyDefinition, IRegistryKey hiveKey)
        {
            OnVerbose($"Ensuring {keyDefinition.Path} is present in {keyDefinition.FormatHiveName()}.");

            // WhatIf writes the same per-value messages a real run would, without creating or
            // opening the subkey.
            if (WhatIf)
            {
                LogMessagesForKeyValues(keyDefinition);
                return true;
            }
            
            IRegistryKey key;

            if (!TryCreateKey(keyDefinition, hiveKey, out key))
            {
                return false;
            }

            // The subkey is disposed once its values are processed, unlike hive keys, which stay
            // cached for reuse until ClearHiveCache.
            using (key)
            {
                return ProcessAllValues(keyDefinition, key);
            }
        }

        private void LogMessagesForKeyValues(IRegistryKeyDefinition keyDefinition)
        {
            foreach (var valueDefinition in keyDefinition.Values)
            {
                if (valueDefinition.RemoveValue)
                {
                    LogRemoveMessageForValue(valueDefinition);
                }
                else
                {
                    LogCreateMessageForValue(valueDefinition);
                }
            }
        }

        private bool TryCreateKey(IRegistryKeyDefinition keyDefinition, IRegistryKey hiveKey, out IRegistryKey key)
        {
            try
            {
                key = hiveKey.CreateSubKey(keyDefinition.Path);
                return true;
            }
            catch (Exception e)
            {
                OnError(new CreateKeyFailedErrorData(keyDefinition, e, this));
                OnDebug(e);
                // The out parameter must be assigned on every path; callers check the returned
                // flag before using it.
                key = null;
                return false;
            }
        }

        private bool ProcessAllValues(IRegistryKeyDefinition keyDefinition, IRegistryKey key)
        {
            bool success = true;

            foreach (IRegistryValueDefinition valueDefinition in keyDefinition.Values)
            {
                bool ok = ProcessValue(valueDefinition, key);

                // Same accumulation as for keys: all values are attempted, and one failed value
                // makes the key report false.
                if (!ok && success)
                {
                    success = false;
                }
            }

            return success;
        }

        private bool ProcessValue(IRegistryValueDefinition valueDefinition, IRegistryKey key)
        {
            // Remove definitions built by CreateRemoveValueDefinition leave Value and ValueKind at
            // their defaults, so they only go to deletion.
            if (valueDefinition.RemoveValue)
            {
                return RemoveValue(valueDefinition, key);
            }

            return CreateValue(valueDefinition, key);
        }

        private bool RemoveValue(IRegistryValueDefinition valueDefinition, IRegistryKey key)
        {
            LogRemoveMessageForValue(valueDefinition);

            try
            {
                key.DeleteValueIfExists(valueDefinition.Name);
            }
            catch (Exception e)
            {
                // The error carries the key's Name together with the value definition, so the
                // report shows which key held the value.
                OnError(new DeleteValueFailedErrorData(key.Name, valueDefinition, e, this));
                OnDebug(e);
                return false;
            }

            return true;
        }

        private void LogRemoveMessageForValue(IRegistryValueDefinition valueDefinition)
        {
            OnVerbose($"Removing value {valueDefinition.Name}.");
        }

        private bool CreateValue(IRegistryValueDefinition valueDefinition, IRegistryKey key)
        {
            LogCreateMessageForValue(valueDefinition);

            try
            {
                // Value and ValueKind are passed exactly as defined; any exception from SetValue
                // becomes a SetValueFailed error and fails this value only.
                key.SetValue(valueDefinition.Name, valueDefinition.Value, valueDefinition.ValueKind);
            }
            catch (Exception e)
            {
                OnError(new SetValueFailedErrorData(key.Name, valueDefinition, e, this));
                OnDebug(e);
                return false;
            }

            return true;
        }

        private void LogCreateMessageForValue(IRegistryValueDefinition valueDefinition)
        {
            OnVerbose($"Setting value {valueDefinition.Name}.");
        }

        private IRegistryKey GetFromCacheOrOpenHiveKey(IRegistryKeyDefinition keyDefinition)
        {
            // The cache key pairs hive with view, so LocalMachine under Registry32 and under
            // Registry64 get separate entries and separate opens.
            var hiveKeyTuple = Tuple.Create(keyDefinition.Hive, keyDefinition.View);
            IRegistryKey hiveKey;

            if (!_hiveCache.TryGetValue(hiveKeyTuple, out hiveKey))
            {
                hiveKey = OpenHiveKey(keyDefinition);
                // A null result from a failed open is also stored, so that hive is not retried
                // during this run.
                _hiveCache.Add(hiveKeyTuple, hiveKey);
            }

            return hiveKey;
        }

        private IRegistryKey OpenHiveKey(IRegistryKeyDefinition keyDefinition)
        {
            try
            {
                // An exception from the factory is turned into an OpenHiveKeyFailed error and a
                // null return, which ProcessKey treats as a failed key.
                return _registryKeyFactory.OpenBaseKey(keyDefinition.Hive, keyDefinition.View);
            }
            catch (Exception e)
            {
                OnError(new OpenHiveKeyFailedErrorData(keyDefinition, e, this));
                OnDebug(e);
                return null;
            }
        }

        private void ClearHiveCache()
        {
            foreach (var hiveKey in _hiveCache.Values)
            {
                try
                {
                    // Null entries from failed opens are skipped, and disposal exceptions are
                    // swallowed so one bad handle neither stops the others from being disposed nor
                    // replaces the result or exception leaving ActivateInternal.
                    hiveKey?.Dispose();
                }
                catch (Exception)
                {
                    // intentionally suppress exceptions
                }
            }

            // Clearing lets a later Activate on the same instance open fresh hive keys instead of
            // reusing disposed ones.
            _hiveCache.Clear();
        }
    }
}
