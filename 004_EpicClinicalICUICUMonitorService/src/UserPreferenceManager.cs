using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Threading;

using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Class representing the properties of a user's preferences as stored in the datastore
    /// </summary>
    public class UserPreferenceManager
    {
        /// <summary>
        /// Whether the local user preference collection should flag the shouldMaintainPreference field
        /// </summary>
        public bool ShouldAutoClearLocalSessionPreferences { private get; set; }

        /// <summary>
        /// Obligatory shared singleton instance
        /// </summary>
        public static UserPreferenceManager Instance { get; private set; }

        /// <summary>
        /// Creates the shared singleton instance
        /// </summary>
        static UserPreferenceManager()
        {
            // Built eagerly in the static constructor, but the public constructor still allows
            // separate instances that do not share state.
            Instance = new UserPreferenceManager();
        }

        /// <summary>
        /// Constructor which initializes each preference type's underlying dictionary.
        /// </summary>
        public UserPreferenceManager()
        {
            _preferences = new Dictionary<UserPreference, ObservableDictionary<PreferenceKey, string>>();
            foreach (UserPreference preference in Enum.GetValues(typeof(UserPreference)))
            {
                // Every enum value gets a dictionary up front, so indexing by any UserPreference
                // never throws a missing-key exception.
                _preferences[preference] = new ObservableDictionary<PreferenceKey, string>();
                // Any add, replace, remove or clear marks the preferences dirty, including
                // ClearPreferences itself; CompleteLoadPreferences resets the flag after loading
                // for that reason.
                _preferences[preference].CollectionChanged += PreferenceChanged;
            }

            _localPreferences = new Dictionary<LocalSessionPreference, ObservableDictionary<PreferenceKey, LocalPreferenceValue>>();
            foreach (LocalSessionPreference preference in Enum.GetValues(typeof(LocalSessionPreference)))
            {
                // Session dictionaries are not observed, so changes to them never mark anything
                // for saving to the server.
                _localPreferences[preference] = new ObservableDictionary<PreferenceKey, LocalPreferenceValue>();
            }
        }

        /// <summary>
        /// Event handler for when a preference collection changes.
        /// </summary>
        /// <param name="sender">The object that triggered the event.</param>
        /// <param name="e">The event arguments.</param>
        void PreferenceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _preferencesChanged = true;
        }
        /// <summary>
        /// Sets the value of a user preference
        /// </summary>
        /// <param name="propertyName">Preference to set</param>
        /// <param name="value">Value</param>
        /// <param name="key1">Preference key for dictionary storage</param>
        /// <param name="key2">Preference key for dictionary storage (optional, disallowed if null or empty and key1 is null or empty)</param>
        /// <param name="key3">Preference key for dictionary storage (optional, disallowed if null or empty and key1 or key2 is null or empty)</param>
        public void SetPreference(UserPreference propertyName, string value, string key1 = "", string key2 = "", string key3 = "")
        {
            // Keys must be filled left to right: ("a","","") and ("a","b","") are valid, but
            // ("","b","") or ("a","","c") throw ArgumentException before anything is stored.
            ValidateParameters(key1, key2, key3);
            lock (_preferences)
            {
                var set = _preferences[propertyName];
                set[new PreferenceKey
                {
                    Param1 = key1,
                    Param2 = key2,
                    Param3 = key3
                }] = value;
            }
        }

        /// <summary>
        /// Gets the value of a user preference as a string
        /// </summary>
        /// <param name="propertyName">Preference to get</param>
        /// <param name="result">Result</param>
        /// <param name="key1">Preference key for dictionary storage</param>
        /// <param name="key2">Preference key for dictionary storage (optional, disallowed if null or empty and key1 is null or empty)</param>
        /// <param name="key3">Preference key for dictionary storage (optional, disallowed if null or empty and key1 or key2 is null or empty)</param>
        /// <returns>Whether the preference was retrieved as a string</returns>
        public bool GetStringPreference(UserPreference propertyName, out string result, string key1 = "", string key2 = "", string key3 = "")
        {
            ValidateParameters(key1, key2, key3);
            lock (_preferences)
            {
                var set = _preferences[propertyName];
                var key = new PreferenceKey
                {
                    Param1 = key1,
                    Param2 = key2,
                    Param3 = key3
                };
                if (set.ContainsKey(key))
                {
                    result = set[key];
                    return true;
                }
            }
            result = string.Empty;
            return false;
        }

        /// <summary>
        /// Gets the value of a user preference as a bool
        /// </summary>
        /// <param name="propertyName">Preference to get</param>
        /// <param name="result">Result</param>
        /// <param name="key1">Preference key for dictionary storage</param>
        /// <param name="key2">Preference key for dictionary storage (optional, disallowed if null or empty and key1 is null or empty)</param>
        /// <param name="key3">Preference key for dictionary storage (optional, disallowed if null or empty and key1 or key2 is null or empty)</param>
        /// <returns>Whether the preference was retrieved as a string</returns>
        public bool GetBoolPreference(UserPreference propertyName, out bool result, string key1 = "", string key2 = "", string key3 = "")
        {
            string result_string;
            if (!GetStringPreference(propertyName, out result_string, key1, key2, key3))
            {
                result = false;
                return false;
            }
            // A stored value that is not "True" or "False" (ignoring case) returns false with
            // result false, the same as a missing preference.
            return bool.TryParse(result_string, out result);
        }

        /// <summary>
        /// Validates parameters passed to a set or get method
        /// </summary>
        /// <param name="key1">Parameter 1 to check for nulls</param>
        /// <param name="key2">Parameter 2 to check for nulls</param>
        /// <param name="key3">Parameter 3 to check for nulls</param>
        /// <exception cref="ArgumentException">Thrown if null or empty parameters are passed out of order</exception>
        private void ValidateParameters(string key1, string key2, string key3)
        {
            // key3 needs both earlier keys; the second check covers key2 without key1. Null and
            // empty count the same for validation, yet a null and an empty key are different
            // dictionary keys if PreferenceKey compares strings by value.
            if (!string.IsNullOrEmpty(key3))
            {
                if (string.IsNullOrEmpty(key2) || string.IsNullOrEmpty(key1))
                {
                    throw new ArgumentException("Cannot have a key after an empty key.");
                }
            }
            if (!string.IsNullOrEmpty(key2) && string.IsNullOrEmpty(key1))
            {
                throw new ArgumentException("Cannot have a key after an empty key.");
            }
        }
        /// <summary>
        /// Fetches the user's preferences from the server and saves them in a local lock-controlled collection
        /// </summary>
        public void LoadPreferencesFromServer()
        {
            var loadPreferenceThread = new BackgroundThread<LoadUserPreferencesResponse>(RunLoadPreferences);
            loadPreferenceThread.ThreadCompleted += CompleteLoadPreferences;
            loadPreferenceThread.Run();
        }
        /// <summary>
        /// Callback which calls the load preferences command
        /// </summary>
        /// <returns>Result object from ServiceLayer</returns>
        LoadUserPreferencesResponse RunLoadPreferences()
        {
            var result = ServiceLayer.Instance.ExecuteCommand("LoadUserPreferences", "", "", null,
                -1, "");
            return result as LoadUserPreferencesResponse;
        }

        /// <summary>
        /// Callback which saves the results from the load preferences command into the properly-keyed preferences structure in memory
        /// </summary>
        /// <param name="results">Results from the LoadPreferences thread</param>
        void CompleteLoadPreferences(ThreadResults<LoadUserPreferencesResponse> results)
        {
            if (results == null)
            {
                return;
            }
            var preferences = results.Result;
            // Drops a response meant for another user, so a load that completes after the user has
            // switched does not overwrite the current user's preferences.
            if (preferences == null || preferences.UserID != ServiceLayer.Instance.UserID)
            {
                return;
            }
            lock (_preferences)
            {
                // Existing preferences are cleared even when the three lists differ in length; in
                // that case nothing is loaded and memory ends up empty.
                ClearPreferences();
                // The three lists are parallel: entry i of each describes one preference, so
                // unequal lengths make the pairing unreliable and the whole response is skipped.
                if (preferences.PropertyNameList.Count == preferences.PropertyParamsList.Count &&
                    preferences.PropertyParamsList.Count == preferences.ValuesList.Count)
                {
                    for (int i = 0; i < preferences.PropertyNameList.Count; i++)
                    {
                        UserPreference parsedName;
                        // Names the client enum does not know are skipped, so preferences saved by
                        // a different client remain on the server but are not loaded here.
                        if (!MonitorUtilities.TryParseEnum(preferences.PropertyNameList[i], out parsedName))
                        {
                            MessageLogging.Log(string.Format("User Preference Manager: invalid preference received from server. Property name: {0}", preferences.PropertyNameList[i]), TraceEventType.Warning);
                            continue;
                        }

                        var key = preferences.PropertyParamsList[i];
                        if (key == null)
                        {
                            MessageLogging.Log("User Preference Manager: preference key was null.", TraceEventType.Warning);
                            continue;
                        }

                        try
                        {
                            // Server keys go through the same left-to-right rule as local calls;
                            // bad ones are logged and skipped rather than aborting the load.
                            ValidateParameters(key.Param1, key.Param2, key.Param3);
                        }
                        catch
                        {
                            MessageLogging.Log(string.Format("User Preference Manager: invalid preference key received from "
                                    + "server. Property name: {0}, params: {1},{2},{3}", parsedName, key.Param1, key.Param2, key.Param3),
                                TraceEventType.Warning);
                            continue;
                        }

                        // A duplicate name and key later in the lists overwrites the earlier
                        // value.
                        _preferences[parsedName][key] = preferences.ValuesList[i];
                    }
                }
                // Reset last because every insert above, and the clear, raised CollectionChanged
                // and set the flag.
                _preferencesChanged = false;
            }
        }
        /// <summary>
        /// Saves the user's preferences to the server and erases the local preference list
        /// </summary>
        /// <param name="userWeAreSaving">UserID</param>
        public void SavePreferencesToServer(string userWeAreSaving)
        {
            // Nothing has changed since the load, so the server call is skipped but memory is
            // still cleared, as after a save.
            if (!_preferencesChanged)
            {
                ClearPreferences();
                _preferencesChanged = false;
                return;
            }
            var nameList = new List<string>();
            var paramsList = new List<PreferenceKey>();
            var valuesList = new List<string>();

            lock (_preferences)
            {
                // Flattens the nested dictionaries into three parallel lists in the order the
                // server load expects; e.g. two keys under one preference produce two entries with
                // the same name.
                foreach (UserPreference name in Enum.GetValues(typeof(UserPreference)))
                    foreach (var key in _preferences[name].Keys)
                    {
                        nameList.Add(name.ToString());
                        paramsList.Add(key);
                        valuesList.Add(_preferences[name][key]);
                    }
            }

            var saveArgs = new SavePreferencesArgs
            {
                PropertyNameList = nameList,
                PropertyParamList = paramsList,
                PropertyValueList = valuesList,
                SaveUserID = userWeAreSaving
            };

            //Keep the servicelayer token alive until the save request is processed
            var keepAlive = new Thread(() => Thread.Sleep(Timeout.Infinite));
            // The args carry the thread so RunSavePreferences can end it once the command returns
            // or throws.
            saveArgs.KeepAliveThread = keepAlive;
            keepAlive.Start();
            //Wait to ensure thread has started before moving on
            while (!keepAlive.IsAlive) ;

            var saveThread = new BackgroundThread<SavePreferencesArgs, object>(RunSavePreferences);
            saveThread.Run(saveArgs);
            // Clears right after queuing, without waiting for the save; the lists already hold
            // copies of keys and values, so clearing does not empty what is sent.
            ClearPreferences();
            _preferencesChanged = false;
        }

        /// <summary>
        /// A tuple of data to be passed as a thread context when saving user preferences
        /// </summary>
        private class SavePreferencesArgs
        {
            /// <summary>
            /// The property names of the user preferences to save
            /// </summary>
            public List<string> PropertyNameList { get; set; }
            /// <summary>
            /// The property params of the user preferences to save
            /// </summary>
            public List<PreferenceKey> PropertyParamList { get; set; }
            /// <summary>
            /// The value of the user preferences to save
            /// </summary>
            public List<string> PropertyValueList { get; set; }
            /// <summary>
            /// A human-readable string of UserID
            /// </summary>
            public string SaveUserID { get; set; }
            /// <summary>
            /// Thread which keeps the session alive prior to save request
            /// </summary>
            public Thread KeepAliveThread { get; set; }
        }
        /// <summary>
        /// Calls the save preferences command on the server
        /// </summary>
        /// <param name="args">A SavePreferencesArgs tuple</param>
        /// <returns>Always null</returns>
        private object RunSavePreferences(SavePreferencesArgs args)
        {
            try
            {
                // The doubled braces keep literal {0}, {1} and {2} placeholders in the string for
                // the command to fill from the object array that follows; only the user id is
                // concatenated.
                ServiceLayer.Instance.ExecuteCommand("SaveUserPreferences",
                    @"^PropertyNameList={{0}}^PropertyParamsList={{1}}^ValuesList={{2}}^SaveUserID=" + args.SaveUserID, string.Empty, false, null,
                    -1, true, new object[] { args.PropertyNameList, args.PropertyParamList, args.PropertyValueList }, "");
            }
            finally
            {
                // In finally so the sleeping thread is ended even if the command throws; otherwise
                // it would sleep forever.
                args.KeepAliveThread.Abort();
            }
            return null;
        }

        /// <summary>
        /// Erases the local preference memory store
        /// </summary>
        private void ClearPreferences()
        {
            // Callers are expected to hold _preferences, as CompleteLoadPreferences does;
            // SavePreferencesToServer calls it without the lock.
            foreach (var preferenceName in _preferences.Keys)
            {
                _preferences[preferenceName].Clear();
            }
        }

        /// <summary>
        /// Erases the local preference memory store which is maintained in session
        /// </summary>
        public void ClearLocalSessionPreferences()
        {
            lock (_localPreferences)
            {
                foreach (LocalSessionPreference preference in Enum.GetValues(typeof(LocalSessionPreference)))
                {
                    _localPreferences[preference].Clear();
                }
            }
        }

        /// <summary>
        /// Removes one session preference; removing a key that is absent does nothing.
        /// </summary>
        public void PurgePreference(LocalSessionPreference propertyName, string key1 = "", string key2 = "", string key3 = "")
        {
            ValidateParameters(key1, key2, key3);
            lock (_localPreferences)
            {
                var set = _localPreferences[propertyName];
                var key = new PreferenceKey
                {
                    Param1 = key1,
                    Param2 = key2,
                    Param3 = key3
                };
                set.Remove(key);
            }
        }
        /// <summary>
        /// Sets the value of a user preference maintained in session
        /// </summary>
        /// <param name="propertyName">Preference to set</param>
        /// <param name="value">Value</param>
        /// <param name="key1">Preference key for dictionary storage</param>
        /// <param name="key2">Preference key for dictionary storage (optional, disallowed if null or empty and key1 is null or empty)</param>
        /// <param name="key3">Preference key for dictionary storage (optional, disallowed if null or empty and key1 or key2 is null or empty)</param>
        public void SetPreference(LocalSessionPreference propertyName, object value, string key1 = "", string key2 = "", string key3 = "")
        {
            ValidateParameters(key1, key2, key3);
            // The purge job starts lazily on the first session write and only if auto-clear was
            // enabled beforehand; it then runs every 24 hours and is never ended here. The null
            // check is outside any lock, so two concurrent first writes can add two jobs.
            if (_purgeOldPreferences == null && ShouldAutoClearLocalSessionPreferences)
            {
                //Since local session preferences are not preserved from startup to the next startup, we
                //will not save them in a storage that is persistent. Therefore, we must make our own mechanism
                //for clearing old preferences that are not being used to keep memory from being overused.
                _purgeOldPreferences = ScheduledBackgroundJobManager.Instance.AddJob(new CreateScheduledBackgroundJobArgs
                {
                    CompleteMethod = null,
                    ExecutionInterval = DISCARD_EXPIRED_LOCAL_SESSION_PREFERENCE_INTERVAL,
                    InputObject = null,
                    RunMethod = PurgeOldLocalSessionPreferences
                }, ScheduledBackgroundJobType.Unlimited);
            }
            lock (_localPreferences)
            {
                var set = _localPreferences[propertyName];
                var key = new PreferenceKey
                {
                    Param1 = key1,
                    Param2 = key2,
                    Param3 = key3
                };
                // Overwriting replaces the entry with a fresh stopwatch, so setting a value counts
                // as an access for expiry.
                set[key] = new LocalPreferenceValue
                {
                    Value = value,
                    TimeSinceLastAccessed = Stopwatch.StartNew()
                };
            }
        }
        /// <summary>
        /// Runs on the background job; an entry expires after 72 hours with no get or set. Since
        /// checks run every 24 hours, an entry can last up to about 96 hours.
        /// </summary>
        private object PurgeOldLocalSessionPreferences(object notUsed)
        {
            lock (_localPreferences)
            {
                foreach (LocalSessionPreference preference in Enum.GetValues(typeof(LocalSessionPreference)))
                {
                    // Keys are collected first because removing from a dictionary while
                    // enumerating it throws.
                    var keysToRemove = new List<PreferenceKey>();
                    foreach (var key in _localPreferences[preference].Keys)
                    {
                        if (_localPreferences[preference][key].TimeSinceLastAccessed.Elapsed > LOCAL_SESSION_PREFERENCE_EXPIRATION_TIME)
                        {
                            keysToRemove.Add(key);
                        }
                    }
                    foreach (var key in keysToRemove)
                    {
                        _localPreferences[preference].Remove(key);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the value of a user preference maintained in session as a string
        /// </summary>
        /// <param name="propertyName">Preference to get</param>
        /// <param name="result">Result</param>
        /// <param name="key1">Preference key for dictionary storage</param>
        /// <param name="key2">Preference key for dictionary storage (optional, disallowed if null or empty and key1 is null or empty)</param>
        /// <param name="key3">Preference key for dictionary storage (optional, disallowed if null or empty and key1 or key2 is null or empty)</param>
        /// <returns>Whether the preference was retrieved as a string</returns>
        public bool GetStringPreference(LocalSessionPreference propertyName, out string result, string key1 = "", string key2 = "", string key3 = "")
        {
            object objResult;
            if (!GetPreference(propertyName, out objResult, key1, key2, key3))
            {
                result = string.Empty;
                return false;
            }
            result = objResult as string;
            // A stored non-string value returns false with result null, not the empty string used
            // when the key is missing.
            return objResult is string;
        }

        /// <summary>
        /// Gets the value of a user preference maintained in session as a bool
        /// </summary>
        /// <param name="propertyName">Preference to get</param>
        /// <param name="result">Result</param>
        /// <param name="key1">Preference key for dictionary storage</param>
        /// <param name="key2">Preference key for dictionary storage (optional, disallowed if null or empty and key1 is null or empty)</param>
        /// <param name="key3">Preference key for dictionary storage (optional, disallowed if null or empty and key1 or key2 is null or empty)</param>
        /// <returns>Whether the preference was retrieved as a bool</returns>
        public bool GetBoolPreference(LocalSessionPreference propertyName, out bool result, string key1 = "", string key2 = "", string key3 = "")
        {
            string result_string;
            if (!GetStringPreference(propertyName, out result_string, key1, key2, key3))
            {
                result = false;
                return false;
            }
            return bool.TryParse(result_string, out result);
        }
        /// <summary>
        /// A successful read restarts the entry's stopwatch, so reading keeps a session preference
        /// from being purged.
        /// </summary>
        public bool GetPreference(LocalSessionPreference propertyName, out object result, string key1 = "", string key2 = "", string key3 = "")
        {
            ValidateParameters(key1, key2, key3);
            lock (_localPreferences)
            {
                var set = _localPreferences[propertyName];
                var key = new PreferenceKey
                {
                    Param1 = key1,
                    Param2 = key2,
                    Param3 = key3
                };
                if (set.ContainsKey(key))
                {
                    result = set[key].Value;
                    set[key].TimeSinceLastAccessed.Restart();
                    return true;
                }
            }
            result = null;
            return false;
        }
        /// <summary>
        /// Pairs a session value with the time since it was last read or written, which drives
        /// purging.
        /// </summary>
        private class LocalPreferenceValue
        {
            public object Value { get; set; }
            public Stopwatch TimeSinceLastAccessed { get; set; }
        }

        /// <summary>
        /// Constant value indicating the maximum number of keys allowed in a local session preference dictionary
        /// </summary>
        public const int LOCAL_SESSION_PREFERENCE_MAX_NUMBER_OF_KEYS = 3;
        /// <summary>
        /// Constant value indicating the amount of time local session preferences are allowed to go unaccessed
        /// before they are candidates for deletion
        /// </summary>
        public static readonly TimeSpan LOCAL_SESSION_PREFERENCE_EXPIRATION_TIME = new TimeSpan(72, 0, 0);
        /// <summary>
        /// Constant value indicating the interval at which local session preferences are automatically checked
        /// for expiration
        /// </summary>
        public static readonly TimeSpan DISCARD_EXPIRED_LOCAL_SESSION_PREFERENCE_INTERVAL = new TimeSpan(24, 0, 0);

        /// <summary>
        /// Indicates whether we need to save preferences to server or not
        /// </summary>
        private bool _preferencesChanged;
        /// <summary>
        /// Dictionary of dictionaries containing preferences keyed by preference name
        /// </summary>
        private Dictionary<UserPreference, ObservableDictionary<PreferenceKey, string>> _preferences;
        /// <summary>
        /// The background job purging expired local session preferences
        /// </summary>
        private ScheduledBackgroundJobKey _purgeOldPreferences;
        /// <summary>
        /// Dictionary of dictionaries containing locally maintained preferences keyed by local preference name
        /// </summary>
        private Dictionary<LocalSessionPreference, ObservableDictionary<PreferenceKey, LocalPreferenceValue>> _localPreferences;
    }
}
