/*
 * Keeps two lookup tables for notifications. The first maps start event ids to a severity, a type
 * and their end events. The second maps severity codes to a color, an icon and a sort priority.
 * Each Update method clears its table and rebuilds it from an array, so each call replaces what
 * was there before. Severity mappings are completed before they are stored: the four built-in
 * severities "1" to "4" are added when absent, and any missing color, icon or sort priority gets a
 * default. The completed list is returned. Lookups by severity, or by priority codes "100" to
 * "400" translated into severities, fall back to a default map when no entry matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class NotificationConfigurationFactory : INotificationConfigurationFactory
    {
        #region Constants / StaticCtor

        /// <summary>
        /// Severity codes are string keys into _severityConfiguration and are matched as exact
        /// strings, so " 1" would not match "1".
        /// </summary>
        internal const string SEVERITY_CRITICAL = "1";
        internal const string SEVERITY_VERY_IMPORTANT = "2";
        internal const string SEVERITY_IMPORTANT = "3";
        internal const string SEVERITY_NORMAL = "4";

        /// <summary>
        /// Priority codes are translated to severities in reverse order: "400" maps to severity "1"
        /// and "100" maps to severity "4".
        /// </summary>
        internal const string PRIORITY_CRITICAL = "400";
        internal const string PRIORITY_VERY_IMPORTANT = "300";
        internal const string PRIORITY_IMPORTANT = "200";
        internal const string PRIORITY_NORMAL = "100";

        internal const string ICON_CRITICAL = "Notification_Critical";
        internal const string ICON_VERY_IMPORTANT = "Notification_VeryImportant";
        internal const string ICON_IMPORTANT = "Notification_Important";
        internal const string ICON_NORMAL = "Notification_Info";

        /// <summary>
        /// The default sort priority of each built-in severity equals its severity number.
        /// </summary>
        internal const int DEFAULT_SORT_PRIORITY_CRITICAL = 1;
        internal const int DEFAULT_SORT_PRIORITY_VERY_IMPORTANT = 2;
        internal const int DEFAULT_SORT_PRIORITY_IMPORTANT = 3;
        internal const int DEFAULT_SORT_PRIORITY_NORMAL = 4;

        internal const int DEFAULT_SEVERITIES_COUNT = 6;

        /// <summary>
        /// These defaults apply to severities outside the four built-in codes and to lookups that
        /// find no stored mapping.
        /// </summary>
        internal const int DEFAULT_SORT_PRIORITY = 3;
        internal const string DEFAULT_PRIORITY = PRIORITY_IMPORTANT;
        internal const string DEFAULT_SEVERITY = SEVERITY_IMPORTANT;
        internal const string DEFAULT_COLOR_NUMBER = "3";
        internal const string DEFAULT_ICON_NAME = ICON_IMPORTANT;

        #endregion
        #region Variables and Properties

        /// <summary>
        /// Maps a start event id to its severity, type and every end event configured for it.
        /// </summary>
        Dictionary<string, StartEndMap> _startEndEventConfiguration;
        /// <summary>
        /// This list and _configuredEndEvents get one entry for each accepted start/end pair, in
        /// input order, and keep duplicates.
        /// </summary>
        List<string> _configuredStartEvents;
        List<string> _configuredEndEvents;

        /// <summary>
        /// Maps a severity code to its completed color, icon and sort priority.
        /// </summary>
        Dictionary<string, ConfigurationMap> _severityConfiguration;

        #endregion
        #region Class Creation / Initialization / Cleanup
        /// <summary>
        /// When only this constructor is used, the tables stay empty, so
        /// GetConfigurationForSeverity returns the default map until UpdateSeverityMappings runs.
        /// </summary>
        public NotificationConfigurationFactory()
        {
            _startEndEventConfiguration = new Dictionary<string, StartEndMap>();
            _configuredStartEvents = new List<string>();
            _configuredEndEvents = new List<string>();

            _severityConfiguration = new Dictionary<string, ConfigurationMap>();
        }
        /// <summary>
        /// The chained this() creates the collections that both Update calls below write into.
        /// </summary>
        public NotificationConfigurationFactory(StartEndECF[] startEndMaps, ColorIconECF[] colorIconMaps) : this()
        {
            UpdateStartEndEventMappings(startEndMaps);
            UpdateSeverityMappings(colorIconMaps);
        }

        public void UpdateStartEndEventMappings(StartEndECF[] startEndMaps)
        {
            // Clearing comes before the null/empty check, so passing null or an empty array
            // removes all earlier mappings.
            _startEndEventConfiguration.Clear();
            _configuredStartEvents.Clear();
            _configuredEndEvents.Clear();

            if (startEndMaps == null || startEndMaps.Length == 0)
            {
                return;
            }

            foreach (StartEndECF sem in startEndMaps)
            {
                // A pair with a blank start or end event is skipped entirely and appears in
                // neither the lists nor the dictionary.
                if (!String.IsNullOrWhiteSpace(sem.StartEvent) && !String.IsNullOrWhiteSpace(sem.EndEvent))
                {
                    _configuredStartEvents.Add(sem.StartEvent);
                    _configuredEndEvents.Add(sem.EndEvent);

                    // Only the first entry for a start event sets Severity and Type; later entries
                    // with the same start only add end events. Example: (A,B,"1") then (A,C,"2")
                    // gives A with severity "1" and end events [B,C].
                    if (!_startEndEventConfiguration.ContainsKey(sem.StartEvent))
                    {
                        List<string> endEvents = new List<string>();
                        endEvents.Add(sem.EndEvent);

                        StartEndMap configMap = new StartEndMap(sem.Severity, sem.Type, endEvents);

                        _startEndEventConfiguration.Add(sem.StartEvent, configMap);
                    }
                    else
                    {
                        _startEndEventConfiguration[sem.StartEvent].EndEvents.Add(sem.EndEvent);
                    }
                }
            }
        }

        public List<string> GetStartEvents()
        {
            // Returns the live list, so a caller who changes it changes the factory's state, and
            // the next UpdateStartEndEventMappings clears the caller's reference too.
            return _configuredStartEvents;
        }

        public List<string> GetEndEvents()
        {
            return _configuredEndEvents;
        }

        public StartEndMap GetStartEndEventConfigurationForEvent(string startEventID)
        {
            StartEndMap result = null;

            if (!String.IsNullOrWhiteSpace(startEventID))
            {
                // A blank id, or an id with no mapping, leaves result null, so callers must handle
                // a null return.
                _startEndEventConfiguration?.TryGetValue(startEventID, out result);
            }

            return result;
        }

        #endregion // Class Creation / Init
        #region Methods

        /// <summary>
        /// ColorIconECF entries are filled in through their references, so objects in the caller's
        /// array get the defaults as well. The returned list is a new list that also holds any
        /// added severities.
        /// </summary>
        public List<ColorIconECF> UpdateSeverityMappings(ColorIconECF[] colorIconMaps)
        {
            // A null array is treated as an empty list, which then receives default entries for
            // all four built-in severities.
            List<ColorIconECF> configuredMappings = colorIconMaps != null ? colorIconMaps.ToList() : new List<ColorIconECF>();

            // Must run before storing, because StoreConfigurationMappings copies Color and Icon as
            // they are at that point.
            SetDefaultMappingsIfNotConfigured(configuredMappings);

            StoreConfigurationMappings(configuredMappings);

            return configuredMappings;
        }

        private void SetDefaultMappingsIfNotConfigured(List<ColorIconECF> configuredMappings)
        {
            // Make sure we have mappings configured for the 4 different severities.  Add any missing one.
            AddSeverityIfNotConfigured(configuredMappings, SEVERITY_CRITICAL);
            AddSeverityIfNotConfigured(configuredMappings, SEVERITY_VERY_IMPORTANT);
            AddSeverityIfNotConfigured(configuredMappings, SEVERITY_IMPORTANT);
            AddSeverityIfNotConfigured(configuredMappings, SEVERITY_NORMAL);

            // Go through the configurations and set defaults for each field that is missing.
            foreach (ColorIconECF colorIconMap in configuredMappings)
            {
                // Also covers entries with unknown severity codes, which fall into each switch's
                // default branch.
                SetDefaultColorIfNotConfigured(colorIconMap);
                SetDefaultIconIfNotConfigured(colorIconMap);
            }
        }

        private void AddSeverityIfNotConfigured(List<ColorIconECF> configuredMappings, string severity)
        {
            // Linear search by exact string; any existing entry for the severity, even one with
            // blank color or icon, counts as configured.
            bool found = false;
            for (int index = 0; index < configuredMappings.Count; ++index)
            {
                if (configuredMappings[index].Severity == severity)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                ColorIconECF configuredMapping = new ColorIconECF() { Severity = severity };
                // Only newly added entries get a severity-based sort priority here; supplied
                // entries without one get their list position plus one in
                // StoreConfigurationMappings.
                SetDefaultSortPriorityIfNotConfigured(configuredMapping);

                configuredMappings.Add(configuredMapping);
            }
        }

        private void SetDefaultSortPriorityIfNotConfigured(ColorIconECF configuredMapping)
        {
            if (configuredMapping.SortPriority == null)
            {
                switch (configuredMapping.Severity)
                {
                    case SEVERITY_CRITICAL:
                        configuredMapping.SortPriority = DEFAULT_SORT_PRIORITY_CRITICAL;
                        break;
                    case SEVERITY_VERY_IMPORTANT:
                        configuredMapping.SortPriority = DEFAULT_SORT_PRIORITY_VERY_IMPORTANT;
                        break;
                    case SEVERITY_IMPORTANT:
                        configuredMapping.SortPriority = DEFAULT_SORT_PRIORITY_IMPORTANT;
                        break;
                    case SEVERITY_NORMAL:
                        configuredMapping.SortPriority = DEFAULT_SORT_PRIORITY_NORMAL;
                        break;
                    default:
                        configuredMapping.SortPriority = DEFAULT_SORT_PRIORITY;
                        break;
                }
            }
        }
        private void SetDefaultColorIfNotConfigured(ColorIconECF configuredMapping)
        {
            // A whitespace-only color counts as missing and is replaced.
            if (String.IsNullOrWhiteSpace(configuredMapping.Color))
            {
                switch (configuredMapping.Severity)
                {
                    case SEVERITY_CRITICAL:
                        // ToString("D") writes the enum's numeric value, so Color holds a number
                        // as text, the same form as DEFAULT_COLOR_NUMBER.
                        configuredMapping.Color = NotificationColor.Red.ToString("D");
                        break;
                    case SEVERITY_VERY_IMPORTANT:
                        configuredMapping.Color = NotificationColor.Orange.ToString("D");
                        break;
                    case SEVERITY_IMPORTANT:
                        configuredMapping.Color = NotificationColor.Yellow.ToString("D");
                        break;
                    case SEVERITY_NORMAL:
                        configuredMapping.Color = NotificationColor.Gray.ToString("D");
                        break;
                    default:
                        configuredMapping.Color = DEFAULT_COLOR_NUMBER;
                        break;
                }
            }
        }
        private void SetDefaultIconIfNotConfigured(ColorIconECF configuredMapping)
        {
            if (String.IsNullOrWhiteSpace(configuredMapping.Icon))
            {
                switch (configuredMapping.Severity)
                {
                    case SEVERITY_CRITICAL:
                        configuredMapping.Icon = ICON_CRITICAL;
                        break;
                    case SEVERITY_VERY_IMPORTANT:
                        configuredMapping.Icon = ICON_VERY_IMPORTANT;
                        break;
                    case SEVERITY_IMPORTANT:
                        configuredMapping.Icon = ICON_IMPORTANT;
                        break;
                    case SEVERITY_NORMAL:
                        configuredMapping.Icon = ICON_NORMAL;
                        break;
                    default:
                        configuredMapping.Icon = DEFAULT_ICON_NAME;
                        break;
                }
            }
        }

        /// <summary>
        /// Each call replaces the stored mappings, and a later entry with the same severity
        /// replaces an earlier one. A null Severity throws.
        /// </summary>
        private void StoreConfigurationMappings(List<ColorIconECF> colorIconMapsList)
        {
            _severityConfiguration.Clear();
            for (int mapIndex = 0; mapIndex < colorIconMapsList.Count; ++mapIndex)
            {
                ColorIconECF map = colorIconMapsList[mapIndex];

                if (map.SortPriority == null)
                {
                    // Only supplied entries can still lack a priority here. Example: a supplied
                    // entry at index 0 with no SortPriority gets 1, the same value as the Critical
                    // default.
                    map.SortPriority = mapIndex + 1;
                }

                // SortPriority.Value cannot fail here because the step above has just filled in
                // any null.
                ConfigurationMap configMap = new ConfigurationMap(map.Color, map.Icon, map.SortPriority.Value);

                _severityConfiguration[map.Severity] = configMap;
            }
        }
        #endregion
        #region Getters

        public ConfigurationMap GetConfigurationForSeverity(string severity)
        {
            // A null argument becomes an empty string so TryGetValue gets a key; that finds a
            // mapping only if one was stored under an empty severity.
            severity = severity ?? String.Empty;
            ConfigurationMap result;

            if (!_severityConfiguration.TryGetValue(severity, out result))
            {
                // A new default map is created for each miss, so changing it does not affect later
                // lookups.
                result = new ConfigurationMap(DEFAULT_COLOR_NUMBER, DEFAULT_ICON_NAME, DEFAULT_SORT_PRIORITY);
            }

            return result;
        }

        public ConfigurationMap GetConfigurationForPriority(string priority)
        {
            priority = priority ?? String.Empty;
            // Unknown priorities become severity "4", so once UpdateSeverityMappings has run this
            // always returns one of the stored built-in mappings and never the hard-coded default.
            string severity = GetSeverityFromPriority(priority);
            return GetConfigurationForSeverity(severity);
        }

        private string GetSeverityFromPriority(string priority)
        {
            // NOTE: If we read a notification with a priority other than CRITICAL, VERY_IMPORTANT or IMPORTANT, then assume it is NORMAL and continue as normal
            switch (priority) {
                case PRIORITY_NORMAL:
                    return SEVERITY_NORMAL;
                case PRIORITY_IMPORTANT:
                    return SEVERITY_IMPORTANT;
                case PRIORITY_VERY_IMPORTANT:
                    return SEVERITY_VERY_IMPORTANT;
                case PRIORITY_CRITICAL:
                    return SEVERITY_CRITICAL;
                default:
                    return SEVERITY_NORMAL;
            }
        }

        #endregion // Getters
        #region Public structs

        /// <summary>
        /// EndEvents is the list that UpdateStartEndEventMappings keeps appending to for repeated
        /// start events.
        /// </summary>
        public class StartEndMap
        {
            public string Severity { get; set; }
            public string Type { get; set; }
            public List<string> EndEvents { get; set; }

            public StartEndMap(string severity, string type, List<string> endEvents)
            {
                Severity = severity;
                Type = type;
                EndEvents = endEvents;
            }
        }

        /// <summary>
        /// Lookups return the stored instance, so changing its properties changes what later
        /// lookups for that severity return.
        /// </summary>
        public class ConfigurationMap
        {
            public string Color { get; set; }
            public string Icon { get; set; }
            public int SortPriority { get; set; }

            public ConfigurationMap(string color, string icon, int sortPriority)
            {
                Color = color;
                Icon = icon;
                SortPriority = sortPriority;
            }
        }
        #endregion // Public structs
    }
}
