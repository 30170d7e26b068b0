#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using System.Xml.XPath;
using DorroRio.Diagnostics;
using DorroRio.Extensions;
using DorroRio.Properties;
using ApplicationException = System.ApplicationException;

#endregion

namespace DorroRio.Internationalization {
    /// <summary>
    /// Describes the characteristics of a locale from the server
    /// </summary>
    public class LocaleInfo {
        #region Private Const

        /// <summary>
        /// This is the name of the attribute that carries the setting on most elements read here.
        /// </summary>
        private const string XmlValue = "value";

        #endregion

        #region Time Shortcuts Fields

        /// <summary>
        /// These two are inverse maps. This one resolves any typed form to its enum, and
        /// _timeEnumToLocaleShortcut lists the forms per enum with the short form first.
        /// </summary>
        private Dictionary<string, TimeShortcuts> _localeShortcutToTimeEnum;
        private Dictionary<TimeShortcuts, string[]> _timeEnumToLocaleShortcut;
        private Dictionary<string, string> _timeShortcutMap;
        /// <summary>
        /// This lock is static, so one lock is shared by every instance even though each instance
        /// caches its own map.
        /// </summary>
        private static readonly ReaderWriterLockSlim TimeShortcutMapLock = new ReaderWriterLockSlim();

        #endregion

        #region Date Shortcuts Fields

        /// <summary>
        /// Same pair of inverse maps as for time shortcuts, kept separate so a date form and a time
        /// form may use the same string.
        /// </summary>
        private Dictionary<string, DateShortcuts> _localeShortcutToDateEnum;
        private Dictionary<DateShortcuts, string[]> _dateEnumToLocaleShortcut;
        private Dictionary<string, string> _dateShortcutMap;
        private static readonly ReaderWriterLockSlim DateShortcutMapLock = new ReaderWriterLockSlim();

        #endregion Date Shortcuts Fields

        internal Dictionary<AddressLabels, Address.LabelCaption> AddressLabelsStrings;

        internal Dictionary<NameEdit.NameItems, NameEdit.NameCaption> NameLabelsStrings;
        /// <summary>
        /// Filled only by LoadSettings from group 1160, including the extra bracketed
        /// Hcolon_MMcolonSS entry.
        /// </summary>
        internal Dictionary<TimeDurationFormats, string> TimeDurationEnumToLocaleFormat;

        #region Finnish Locale constants

        /// <summary>
        /// Finnish Locale ID
        /// </summary>
        private const string FinnishLocaleId = "20";

        #endregion

        #region non-Time

        private Dictionary<string, ConjunctionRule> _conjunctionRules;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the instance of class using the locale ID provided and defaults for the remainder values.
        /// </summary>
        /// <param name="localeId">The locale ID.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public LocaleInfo(string localeId) {
            // Only the ID is set here, and every other setting stays null until LoadSettings runs.
            // AddMonthNames compares LocaleId, so the ID must be correct before loading.
            LocaleId = localeId;
        }

        #endregion Constructors

        /// <summary>
        /// Gets the Locale Information from the thread's CultureInfo.
        /// </summary>
        /// <value>Locale Information from the thread's CultureInfo.</value>
        public static LocaleInfo Current => GlobalCultureInfoManager.GetSessionLocaleInfo();

        /// <summary>
        /// Gets the locale ID.
        /// </summary>
        /// <value>The locale ID.</value>
        public string LocaleId { get; internal set; }

        /// <summary>
        /// Gets the name of the locale.
        /// </summary>
        /// <value>The name of the locale.</value>
        public string LocaleName { get; internal set; }

        /// <summary>
        /// Gets the national identifier label.
        /// </summary>
        /// <value>The national identifier label.</value>
        public string NationalIdentifierLabel { get; private set; }

        /// <summary>
        /// Gets the national identifier name.
        /// </summary>
        /// <value>The national identifier name.</value>
        public string NationalIdentifierName { get; private set; }

        #region Localized Captions

        /// <summary>
        /// Gets the string captions for address labels. If the caption is not found, then the non-localized representation of the value is returned.
        /// </summary>
        /// <param name="field">The address label to get a caption for.</param>
        /// <param name="abbreviation">if set to <c>true</c> the caption should be an abbreviation.</param>
        /// <returns>A string representation of the item provided.</returns>
        public string AddressLabel(AddressLabels field, bool abbreviation) {
            AddressLabelsStrings.TryGetValue(field, out var label);
            // A missing caption returns the enum member name, whatever the abbreviation flag is.
            return label != null ? abbreviation ? label.Abbreviation : label.Title : field.ToString();
        }

        /// <summary>
        /// Gets the string captions for the name fields. 
        /// <remarks>If the caption is not found, then the non-localized representation of the value is returned.</remarks>
        /// </summary>
        /// <param name="field">The name item to get a caption for.</param>
        /// <param name="abbreviation">if set to <c>true</c> the caption should be an abbreviation.</param>
        /// <returns>A string representation of the item provided.</returns>
        public string NameEditLabel(NameEdit.NameItems field, bool abbreviation) {
            NameEdit.NameCaption labelCaptions;
            var returnValue = string.Empty;
            if (NameLabelsStrings != null && NameLabelsStrings.TryGetValue(field, out labelCaptions)) {
                returnValue = abbreviation ? labelCaptions.Abbreviation : labelCaptions.Title;
            } else if ((int)field > 100) {
                var fieldChild = (int)field - 100;
                if (NameLabelsStrings != null && Enum.IsDefined(typeof(NameEdit.NameItems), fieldChild) && NameLabelsStrings.TryGetValue((NameEdit.NameItems)fieldChild, out labelCaptions)) {
                    returnValue = abbreviation ? labelCaptions.Abbreviation : labelCaptions.Title;
                }
            }

            // An empty caption counts as missing, so the enum member name is returned.
            if (string.IsNullOrEmpty(returnValue)) {
                returnValue = field.ToString();
            }

            return returnValue;
        }

        #endregion Localized Captions

        #region Grammar of Lists

        /// <summary>
        /// Gets the number of spaces between the separator and the conjunction of a list.
        /// </summary>
        /// <value>The number of spaces between the separator and the conjunction of a list.</value>
        public int GrammarListSpaces { get; private set; }

        /// <summary>
        /// Gets the locale's list separator.
        /// </summary>
        /// <value>The list of the locale's list separator.</value>
        public string GrammarListSeparator { get; private set; }

        /// <summary>
        /// Gets the locale's list alternative separator.
        /// </summary>
        /// <value>The list of the locale's list alternative separator.</value>
        public string GrammarListAltSeparator { get; private set; }

        /// <summary>
        /// Gets a conjunction rule based on the conjunction name or category ID provided.
        /// </summary>
        /// <param name="name">The conjunction name or category ID.</param>
        /// <returns>A found conjunction rule or <c>null</c> if not found.</returns>
        public ConjunctionRule ConjunctionRule(string name) {
            // Look for the value and return. Return null if not found.
            ConjunctionRule returnObject;
            // Lookup is case-sensitive: pass the upper-cased name or the category ID as text. Null
            // is returned when no rule matches and also when group 8200 was never loaded.
            return _conjunctionRules != null && _conjunctionRules.TryGetValue(name, out returnObject) ? returnObject : null;
        }

        #endregion Grammar of Lists

        #region Biographic And eLearning

        /// <summary>
        /// Gets the string used to indicate a Bio-Bit was created by the system.
        /// </summary>
        /// <value>The string used to indicate a Bio-Bit was created by the system.</value>
        public string AlsoKnownAsPrefix { get; private set; }

        #endregion

        #region Time

        /// <summary>
        /// Gets the AM designator for the locale.
        /// </summary>
        /// <value>The AM designator for the locale.</value>
        public string AMDesignator { get; private set; }

        /// <summary>
        /// Gets the shortened AM designator for the locale.
        /// </summary>
        /// <value>The shortened AM designator for the locale, or the ASCII character 127 if not specified in the locale.</value>
        public string ShortAMDesignator { get; private set; }

        /// <summary>
        /// Gets the PM designator for the locale.
        /// </summary>
        /// <value>The PM designator for the locale.</value>
        public string PMDesignator { get; private set; }

        /// <summary>
        /// Gets the shortened PM designator for the locale.
        /// </summary>
        /// <value>The shortened PM designator for the locale, or the ASCII character 127 if not specified in the locale.</value>
        public string ShortPMDesignator { get; private set; }

        #endregion

        #region Date/Time

        /// <summary>
        /// Gets a list of the month names for the current locale, in the same order as represented by the month number (1=Jan, etc.).
        /// </summary>
        /// <value>The list of the month names for the current locale as represented by the month number (1=Jan, etc.).</value>
        public System.Collections.ObjectModel.ReadOnlyCollection<string> MonthNames { get; private set; }

        /// <summary>
        /// Gets a list of the month names for the current locale that are in Genitive form, in the same order as represented by month number (1=Jan, etc.). 
        /// </summary>
        /// <value>The list of the month names that are in Genitive Case for the current locale as represented by the month number (1=Jan, etc.).</value>
        public System.Collections.ObjectModel.ReadOnlyCollection<string> GenitiveMonthNames { get; private set; }

        /// <summary>
        /// Gets a list of the short acronyms for month names for the current locale, in the same order as represented by the month number (1=Jan, etc.).
        /// </summary>
        /// <value>The list of the short acronyms for month names for the current locale as represented by the month number (1=Jan, etc.).</value>
        public System.Collections.ObjectModel.ReadOnlyCollection<string> ShortMonthNames { get; private set; }

        /// <summary>
        /// Gets the day names for the current locale, in the same order as represented by the day number (1=Sun, etc.).
        /// </summary>
        /// <value>The day names for the current locale as represented by the day number (1=Sun, etc.).</value>
        public System.Collections.ObjectModel.ReadOnlyCollection<string> DayNames { get; private set; }

        /// <summary>
        /// Gets the short day names for the current locale, in the same order as represented by the day number (1=Sun, etc.).
        /// </summary>
        /// <value>The short day names for the current locale as represented by the day number (1=Sun, etc.).</value>
        public System.Collections.ObjectModel.ReadOnlyCollection<string> ShortDayNames { get; private set; }

        /// <summary>
        /// Gets the number abbreviations for the Locale if provided (E4J RelatedGroup 3500)
        /// </summary>
        /// <value>The number abbreviations.</value>
        public System.Collections.ObjectModel.ReadOnlyDictionary<long, NumberAbbreviation> NumberAbbreviations { get; private set; }

        /// <summary>
        /// Tries the get time shortcut.
        /// </summary>
        /// <param name="localeShortcut">The locale shortcut.</param>
        /// <param name="shortcut">The shortcut.</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool TryGetTimeShortcut(string localeShortcut, out TimeShortcuts shortcut) {
            if (_localeShortcutToTimeEnum != null && _localeShortcutToTimeEnum.TryGetValue(localeShortcut, out shortcut)) {
                return true;
            }

            // The out parameter must be assigned. Callers must test the return value, since 0 may
            // name no member.
            shortcut = 0;
            return false;
        }

        /// <summary>
        /// Gets the locale time shortcut.
        /// </summary>
        /// <param name="shortcutEnum">The shortcut enum.</param>
        /// <param name="verbose">if set to <c>true</c> the shortcut formats should verbose/long.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException"></exception>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string GetLocaleTimeShortcut(TimeShortcuts shortcutEnum, bool verbose) {
            string[] shortcuts;
            if (_timeEnumToLocaleShortcut != null && _timeEnumToLocaleShortcut.TryGetValue(shortcutEnum, out shortcuts)) {
                // The array comes from splitting the setting on '-'. "m-min" gives {"m","min"}, so
                // verbose returns "min" and non-verbose returns "m". A single form such as "h" is
                // returned in both cases.
                return verbose && shortcuts.Length > 1 ? shortcuts[1] : shortcuts[0];
            }

            // This is raised for any member that was not loaded, including date shortcuts whose
            // line was missing or empty.
            throw new ArgumentException(Resources.InvalidTimeShortcutEnum, nameof(shortcutEnum));
        }

        /// <summary>
        /// Get a map of the time locale strings normalized to the local enum token strings.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Dictionary<string, string> TimeShortcutMap {
            get {
                if (_timeShortcutMap == null) {
                    // This is double-checked creation. The outer null test skips the lock once the
                    // map exists, and the inner one stops a thread that waited on the lock from
                    // building it again.
                    TimeShortcutMapLock.EnterWriteLock();
                    try {
                        if (_timeShortcutMap == null) {
                            var shortcutMap = new Dictionary<string, string>();
                            // The map is built from this instance's shortcuts and cached on this
                            // instance.
                            if (_localeShortcutToTimeEnum != null) {
                                foreach (var shortcut in _localeShortcutToTimeEnum) {
                                    string shortcutToken;
                                    if (!TimeInfo.TryGetNormalizedToken(shortcut.Value, out shortcutToken)) {
                                        // Throwing here leaves _timeShortcutMap null, so the next
                                        // read attempts the whole build again.
                                        throw new InvalidSetupException("Unable to get the normalized token for time shortcut: " + shortcut.Value + " Check system E4K, E4L settings");
                                    }

                                    shortcutMap.Add(shortcut.Key, shortcutToken);
                                }
                            }

                            // The map is published only after it is complete. The keys cannot
                            // repeat because they come from a dictionary's keys.
                            _timeShortcutMap = shortcutMap;
                        }
                    } finally {
                        TimeShortcutMapLock.ExitWriteLock();
                    }
                }

                return _timeShortcutMap;
            }
        }

        /// <summary>
        /// Tries the get date shortcut.
        /// </summary>
        /// <param name="localeShortcut">The locale shortcut.</param>
        /// <param name="shortcut">The shortcut.</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool TryGetDateShortcut(string localeShortcut, out DateShortcuts shortcut) {
            if (_localeShortcutToDateEnum != null && _localeShortcutToDateEnum.TryGetValue(localeShortcut, out shortcut)) {
                return true;
            }

            // Same as the time case: 0 is a placeholder and only the return value tells success.
            shortcut = 0;
            return false;
        }

        /// <summary>
        /// Gets the locale date shortcut.
        /// </summary>
        /// <param name="shortcutEnum">The shortcut enum.</param>
        /// <param name="verbose">if set to <c>true</c> the shortcut formats should verbose/long.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException"></exception>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string GetLocaleDateShortcut(DateShortcuts shortcutEnum, bool verbose) {
            string[] shortcuts;
            if (_dateEnumToLocaleShortcut != null && _dateEnumToLocaleShortcut.TryGetValue(shortcutEnum, out shortcuts)) {
                // Same rule as for time shortcuts: the second form is used only when verbose and
                // present.
                return verbose && shortcuts.Length > 1 ? shortcuts[1] : shortcuts[0];
            }

            throw new ArgumentException(Resources.InvalidDateShortcutEnum, nameof(shortcutEnum));
        }

        /// <summary>
        /// Get a map of the date locale strings normalized to the local enum token strings.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Dictionary<string, string> DateShortcutMap {
            get {
                if (_dateShortcutMap == null) {
                    // Same pattern as TimeShortcutMap, under its own static lock.
                    DateShortcutMapLock.EnterWriteLock();
                    try {
                        if (_dateShortcutMap == null) {
                            var shortcutMap = new Dictionary<string, string>();
                            // Built from this instance's shortcuts and cached on this instance.
                            if (_localeShortcutToDateEnum != null) {
                                foreach (var shortcut in _localeShortcutToDateEnum) {
                                    string shortcutToken;
                                    if (!DateInfo.TryGetNormalizedToken(shortcut.Value, out shortcutToken)) {
                                        // Throwing leaves _dateShortcutMap null, so the next read
                                        // retries the build.
                                        throw new InvalidSetupException("Unable to get the normalized token for date shortcut: " + shortcut.Value + " Check system E4K, E4L settings");

                                    }

                                    shortcutMap.Add(shortcut.Key, shortcutToken);
                                }
                            }

                            _dateShortcutMap = shortcutMap;
                        }
                    } finally {
                        DateShortcutMapLock.ExitWriteLock();
                    }
                }

                return _dateShortcutMap;
            }
        }

        #endregion Date/Time

        #region Non-Localized

        /// <summary>
        /// Gets the locale time zone abbreviations.
        /// </summary>
        /// <value>The locale time zone abbreviations.</value>
        public IReadOnlyDictionary<string, string> LocaleTimeZoneAbbreviations { get; private set; }

        #endregion Non-Localized

        #region Process settings

        /// <summary>
        /// Loads the settings into the LocaleInfo instance from the xml document provided.
        /// </summary>
        /// <param name="xmlLocaleSettingsDoc">The locale settings XML doc.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void LoadSettings(XDocument xmlLocaleSettingsDoc) {
            using (TraceWriter.StartBlock(typeof(LocaleInfo), nameof(LoadSettings))) {
                // A null document is reported as NullReferenceException with a reason code in
                // Data, like the other setup failures in this method.
                if (xmlLocaleSettingsDoc == null) {
                    var exceptionToThrow = new NullReferenceException(Resources.LocaleInfo_LocaleInfoUnavailable);
                    exceptionToThrow.Data["ExceptionReason"] = "16107";
                    throw exceptionToThrow;
                }

                #region Subscript/Locale identifier

                XElement xmlElement;
                try {
                    // <SUBSCRIPT value="E4C, E4G, E4H, E4I, E4J, E4L, E4N, E4P, E4Q, E4R, E4S, E4T, E4U, E4V, E4W, E4X, E4Z, E5A, E5B, E5C, E5D, E5E, E5F, E5G, E5H, E5M, E5N, E5O, E5P, E5R, E5U"/>
                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//SUBSCRIPT[@value]");
                    // A missing SUBSCRIPT element throws here, and the catch below reports it as a
                    // shortcut setup error.
                    LocaleName = xmlElement.Attribute(XmlValue).Value;

                    // Parse for shortcuts.
                    // Get the first node containing the list of shortcuts. Parse them and add them to the dictionary of shortcuts.
                    var xmlShortcuts = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1000']");

                    #region Date Shortcuts

                    // Lines are read in enum order, not by line number. A missing group 1000
                    // throws on this first lookup.
                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='1']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.Today);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='2']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.Week);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='10']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.WeekBegin);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='11']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.WeekEnd);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='3']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.Month);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='4']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.MonthBegin);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='5']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.MonthEnd);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='6']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.Year);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='8']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.YearBegin);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='9']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.YearEnd);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='7']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.Start);

                    xmlElement = xmlShortcuts.XPathSelectElement("line[@number='12']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.GestationalAge);

                    #endregion Date Shortcuts

                    #region Time Shortcuts

                    // The path is absolute, so group 1200 is found anywhere in the document. A
                    // missing TIME_KEYS element fails inside AddTimeShortcuts.
                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1200']/line[@number='1']/TIME_KEYS");
                    AddTimeShortcuts(xmlElement, TimeShortcuts.Minute);

                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1200']/line[@number='2']/TIME_KEYS");
                    AddTimeShortcuts(xmlElement, TimeShortcuts.Hour);

                    #endregion Time Shortcuts
                } catch (NullReferenceException ex) {
                    var exceptionToThrow = new NullReferenceException(Resources.ShortcutsIncorrectlyConfigured, ex);
                    exceptionToThrow.Data["ExceptionReason"] = "16110";
                    throw exceptionToThrow;
                }

                // Parse the National Identification Number fields.
                // <NID_LABEL value="SSN"/><NID_NAME value="Social Security Number"/>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//NID_LABEL");
                // The identifier fields are optional and stay null when absent. An element without
                // a value attribute throws NullReferenceException outside the shortcut handler.
                if (xmlElement != null) {
                    NationalIdentifierLabel = xmlElement.Attribute(XmlValue).Value;
                }

                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//NID_NAME");
                if (xmlElement != null) {
                    NationalIdentifierName = xmlElement.Attribute(XmlValue).Value;
                }

                #endregion

                #region Find all the field item captions.

                #region Find all the labels(map ou-> Organization Unit)

                // Parse for address format labels.
                // Get the first node containing all the address labels. Then build a dictionary of labels.
                // <RELATED_GROUP number="5000">
                //		<line number="1">
                //			<ADR_LABELS>
                // <ADR_LABEL label="ap" altID="Apartment designation"><LABEL_TITLE value="Apartment"/><LABEL_ABBREV value="Apt"/></ADR_LABEL>
                // <ADR_LABEL label="ou" altID="Organization unit or division"><LABEL_TITLE value="Unit"/><LABEL_ABBREV value="Unit"/></ADR_LABEL>
                // <ADR_LABEL label="ra" altID="Route Allocations"><LABEL_TITLE value="Route"/><LABEL_ABBREV value="Rt"/></ADR_LABEL>
                // <ADR_LABEL label="bu" altID="Building"><LABEL_TITLE value="Building"/><LABEL_ABBREV value="Bldg"/></ADR_LABEL>
                // <ADR_LABEL label="mo" altID="Mail only"><LABEL_TITLE value="Mail Only"/><LABEL_ABBREV value="Mail Only"/></ADR_LABEL>
                // <ADR_LABEL label="ho" altID="House number"><LABEL_TITLE value="Number"/><LABEL_ABBREV value="No"/></ADR_LABEL>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='5000']");

                // Group 5000 is required. Unlike group 5100 below it is not null-checked, so a
                // missing group throws NullReferenceException here.
                foreach (var xmlLabels in xmlElement.Elements()) {
                    var caption = new Address.LabelCaption(xmlLabels);

                    // The dictionary is created on the first child, so it stays null when the
                    // group has no children.
                    if (AddressLabelsStrings == null) {
                        AddressLabelsStrings = new Dictionary<AddressLabels, Address.LabelCaption>();
                    }

                    // Caption labels must be unique within the group, and a repeat stops the whole
                    // load.
                    if (AddressLabelsStrings.ContainsKey(caption.Label)) {
                        var exceptionToThrow = new InvalidSetupException("Invalid E4L settings contain duplicate address label captions.");
                        exceptionToThrow.Data["ExceptionReason"] = "16113";
                        throw exceptionToThrow;
                    }

                    AddressLabelsStrings.Add(caption.Label, caption);
                }

                // Parse for Name Labels.
                // Get the first node containing all the labels for names. Then build a dictionary of labels.
                // <RELATED_GROUP number="5100">
                //  <line number="1">
                //      <NAME_LABELS>
                //          <NAME_LABEL label="VS" altID="Visit Service name"><LABEL_TITLE value="Visit Service"/><LABEL_ABBREV value="VS"/></NAME_LABEL>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='5100']");

                // Group 5100 is optional, and NameLabelsStrings stays null when it is absent.
                if (xmlElement != null) {
                    foreach (var xmlLabels in xmlElement.Elements()) {
                        var caption = new NameEdit.NameCaption(xmlLabels);

                        if (NameLabelsStrings == null) {
                            NameLabelsStrings = new Dictionary<NameEdit.NameItems, NameEdit.NameCaption>();
                        }

                        if (NameLabelsStrings.ContainsKey(caption.Label)) {
                            var exceptionToThrow = new InvalidSetupException("Invalid E4L settings contain duplicate address label captions.");
                            exceptionToThrow.Data["ExceptionReason"] = "16113";
                            throw exceptionToThrow;
                        }

                        NameLabelsStrings.Add(caption.Label, caption);
                    }
                }

                #endregion

                #endregion

                #region Find current locale's time duration format

                // Get the time durations
                // <RELATED_GROUP number="1160">
                //          <TMD_LCID value="32" >
                //              <TMD_US_FMT value="1" />
                //              <TMD_LOCALE value="HH:mm:ss" />
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1160']");

                // Group 1160 is required because the bracketed duration format is built from it.
                if (xmlElement == null) {
                    var exceptionToThrow = new ApplicationException(Resources.InvalidTimeDurationSetup);
                    exceptionToThrow.Data["ExceptionReason"] = "16116";
                    throw exceptionToThrow;
                }

                // This is declared outside the loop, so a line without TMD_US_FMT inherits the
                // previous line's format type, and the duplicate check then rejects it.
                // Hcolon_MMcolonSS is added after the loop from the bracketed format, so any line
                // that maps to it makes that final Add throw ArgumentException.
                var durationEnum = TimeDurationFormats.Hcolon_MMcolonSS;
                foreach (var xmlDurations in xmlElement.Elements()) {
                    // Stores the duration format type.
                    var formatValue = 0;
                    // Stores the locale specific time duration format.
                    var localeFormatStr = (string)null;
                    foreach (var xmlDuration in xmlDurations.Elements()) {
                        switch (xmlDuration.Name.LocalName) {
                            case "TMD_US_FMT":
                                if (!Int32.TryParse(xmlDuration.Attribute(XmlValue).Value, out formatValue)) {
                                    var exceptionToThrow = new ApplicationException(Resources.TimeDurationInvalid);
                                    exceptionToThrow.Data["ExceptionReason"] = "16122";
                                    throw exceptionToThrow;
                                }

                                // The cast accepts any integer, so a number that names no member
                                // is stored under its own key instead of failing.
                                durationEnum = (TimeDurationFormats)formatValue;

                                // Nothing else to evaluate on this iteration. Look for the next TMD_LOCALE
                                continue;

                            case "TMD_LOCALE":
                                // An empty value comes back as an empty string, not null. Only a
                                // missing TMD_LOCALE element reaches the null branch below, and an
                                // empty HcolonMMcolonSS format is caught later by the
                                // IsNullOrEmpty test.
                                localeFormatStr = RemoveEscapedChars(xmlDuration.Attribute(XmlValue).Value);

                                break;
                        }
                    }

                    // The dictionary is created on the first child line, so an empty group 1160
                    // leaves it null.
                    if (TimeDurationEnumToLocaleFormat == null) {
                        TimeDurationEnumToLocaleFormat = new Dictionary<TimeDurationFormats, string>();
                    }

                    // This is checked before the null test, so a repeated format type is rejected
                    // even when its TMD_LOCALE is absent.
                    if (TimeDurationEnumToLocaleFormat.ContainsKey(durationEnum)) {
                        var exceptionToThrow = new InvalidSetupException("Invalid E4L settings contains duplicate time duration formats.");
                        exceptionToThrow.Data["ExceptionReason"] = "16119";
                        throw exceptionToThrow;
                    }

                    if (localeFormatStr != null) {
                        // For example, after quote unescaping "h\:mm" is stored as "h\\:mm".
                        TimeDurationEnumToLocaleFormat.Add(durationEnum, localeFormatStr.Replace("\\", "\\\\")); // must double slash so the this is not seens as escape chars later.
                    } else {
                        var exceptionToThrow = new ApplicationException(Resources.TimeDurationInvalid);
                        exceptionToThrow.Data["ExceptionReason"] = "16125";
                        throw exceptionToThrow;
                    }
                }

                // Using the default item that has the format '[H:mm:ss]', special format [] should only be used for DorroRio.Utilities and no where else can we see the '[' or ']'.
                var newBrackFormat = TimeDurationEnumToLocaleFormat[TimeDurationFormats.HcolonMMcolonSS];
                if (string.IsNullOrEmpty(newBrackFormat)) {
                    var exceptionToThrow = new ApplicationException(Resources.TimeDurationInvalid);
                    exceptionToThrow.Data["ExceptionReason"] = "16128";
                    throw exceptionToThrow;
                }

                // Everything before the first 'm' is wrapped in brackets. For example, "H:mm:ss"
                // has its first 'm' at index 2, so Insert gives "H:]mm:ss" and the prefix gives
                // "[H:]mm:ss". The base format must contain an 'm'. Otherwise IndexOf returns -1
                // and Insert throws ArgumentOutOfRangeException. The string searched here is the
                // one whose backslashes were already doubled in the loop.
                newBrackFormat = "[" + newBrackFormat.Insert(newBrackFormat.IndexOf('m'), "]");
                TimeDurationEnumToLocaleFormat.Add(TimeDurationFormats.Hcolon_MMcolonSS, newBrackFormat);

                #endregion

                #region List separators

                // Parse for list separators, alternative list separators and list self element separators.
                // <SEPARATOR value=", "/>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//SEPARATOR");
                // The list settings below are optional, and each property keeps its prior value
                // when its element is absent.
                if (xmlElement != null) {
                    GrammarListSeparator = xmlElement.Attribute(XmlValue).Value;
                }

                // <ALT_SEP value="; "/>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//ALT_SEP");
                if (xmlElement != null) {
                    GrammarListAltSeparator = xmlElement.Attribute(XmlValue).Value;
                }

                // <LISTSPACES value="1"/>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//LISTSPACES");
                if (xmlElement != null) {
                    var listSpacesStr = xmlElement.Attribute(XmlValue).Value;
                    // An unparsable count is ignored, and GrammarListSpaces keeps its prior value,
                    // which is 0 on a new instance.
                    if (int.TryParse(listSpacesStr, out var listSpacesNum)) {
                        GrammarListSpaces = listSpacesNum;
                    }
                }

                #endregion

                #region Bio bits

                // Parse for Also Known by prefix.
                // <AKA_PREFIX value="AKA"/>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//AKA_PREFIX");
                if (xmlElement != null) {
                    AlsoKnownAsPrefix = xmlElement.Attribute(XmlValue).Value;
                }

                #endregion

                #region Meridian (AM/PM)

                // Parse for Meridian items.
                // <TIME_AM value=" AM"/>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//TIME_AM");
                if (xmlElement != null) {
                    AMDesignator = xmlElement.Attribute(XmlValue).Value;
                } else {
                    AMDesignator = Convert.ToChar(127).ToString(); // ASCII DEL placeholder. It should always be replaced by the value specified in the meridian indicator
                }

                // <SHORT_AM value="a"/>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//SHORT_AM");
                if (xmlElement != null) {
                    ShortAMDesignator = xmlElement.Attribute(XmlValue).Value;
                } else {
                    ShortAMDesignator = Convert.ToChar(127).ToString(); // ASCII DEL placeholder. It should always be replaced by the value specified in the meridian indicator
                }

                // <TIME_PM value=" PM"/>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//TIME_PM");
                if (xmlElement != null) {
                    PMDesignator = xmlElement.Attribute(XmlValue).Value;
                } else {
                    PMDesignator = Convert.ToChar(127).ToString(); // ASCII DEL placeholder. It should always be replaced by the value specified in the meridian indicator
                }

                // <SHORT_PM value="p"/>
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//SHORT_PM");
                if (xmlElement != null) {
                    ShortPMDesignator = xmlElement.Attribute(XmlValue).Value;
                } else {
                    ShortPMDesignator = Convert.ToChar(127).ToString(); // ASCII DEL placeholder. It should always be replaced by the value specified in the meridian indicator
                }

                #endregion

                #region Conjunctions

                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='8200']");

                // <RELATED_GROUP number="8200">
                //	  <line number="1">
                //		<LIST_CONJ number="0" name="Standard">
                //		  <LISTRULE mode="1" liststyle="11">270</LISTRULE>
                //		  <LISTRULE mode="1" liststyle="12">67</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="11">168</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="20">244</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="30">337</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="80">1914</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="100">1902</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="102">6026</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="105">6065</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="117">379033</LISTRULE>
                //		</LIST_CONJ>
                //	  </line>
                //	  <line number="2">
                //		<LIST_CONJ number="1" name="Future Appointments">
                //		  <LISTRULE mode="2" liststyle="20">10</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="80">0</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="100">0</LISTRULE>
                //		  <LISTRULE mode="2" liststyle="117">0</LISTRULE>
                //		</LIST_CONJ>
                //	  </line>
                //	</RELATED_GROUP>
                if (xmlElement != null) {
                    // Each child line yields one rule, stored under two keys.
                    foreach (var xmlConjunctionRule in xmlElement.Elements()) {
                        var conjunctionRule = new ConjunctionRule(xmlConjunctionRule);

                        if (_conjunctionRules == null) {
                            _conjunctionRules = new Dictionary<string, ConjunctionRule>();
                        }

                        // Names are keyed in upper case using the current culture, so "Standard"
                        // is stored as "STANDARD". Each rule is also stored under its category ID
                        // as decimal text below. Both kinds of key share one dictionary, so a rule
                        // name spelled as digits collides with a category ID.
                        var conKey = conjunctionRule.DisplayName.ToUpper();
                        if (_conjunctionRules.ContainsKey(conKey)) {
                            var exceptionToThrow = new InvalidSetupException("Invalid E4L settings contain duplicate conjunction rule names.");
                            exceptionToThrow.Data["ExceptionReason"] = "16113";
                            throw exceptionToThrow;
                        }

                        _conjunctionRules.Add(conKey, conjunctionRule);

                        // Category 0 is stored as "0", next to its upper-cased name. Both keys
                        // point at the same ConjunctionRule object.
                        conKey = ((int)conjunctionRule.CategoryID).ToString();
                        if (_conjunctionRules.ContainsKey(conKey)) {
                            var exceptionToThrow = new InvalidSetupException("Invalid E4L settings contain duplicate conjunction rule names.");
                            exceptionToThrow.Data["ExceptionReason"] = "16113";
                            throw exceptionToThrow;
                        }

                        _conjunctionRules.Add(conKey, conjunctionRule);
                    }
                }

                #endregion

                #region Process time zone

                // Parse the time zone strings.
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1250']");
                AddTimeZoneAbbreviations(xmlElement);

                #endregion

                #region Process months, days and month/day indicators

                // Parse the months.
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='2000']");
                // AddMonthNames and AddDayNames return without change when their group is absent,
                // leaving the name collections null.
                AddMonthNames(xmlElement);

                // Parse the days.
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='3000']");
                AddDayNames(xmlElement);

                // Parse the number abbreviations. If available.
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='3500']");
                if (xmlElement != null) {
                    var numberAbbreviations = new Dictionary<long, NumberAbbreviation>();

                    //     <RELATED_GROUP number="3500">
                    //          <line number="1">
                    //            <NUMBER_ABBR threshold="3">
                    //              <NUMBER_ABBR_TITLE value="&lt;95" />
                    //              <NUMBER_ABBR_ABBREV value="&lt;95" />
                    foreach (var xmlNumberAbbreviation in xmlElement.Elements()) {
                        var numAbbrv = new NumberAbbreviation(xmlNumberAbbreviation);
                        // The first entry for a threshold wins, and later duplicates are dropped
                        // without error, unlike the other groups, which throw.
                        if (!numberAbbreviations.ContainsKey(numAbbrv.Threshold)) {
                            numberAbbreviations.Add(numAbbrv.Threshold, numAbbrv);
                        }
                    }

                    // NumberAbbreviations stays null when group 3500 is absent.
                    NumberAbbreviations = new System.Collections.ObjectModel.ReadOnlyDictionary<long, NumberAbbreviation>(numberAbbreviations);
                }

                #endregion
            }
        }

        /// <summary>
        /// Adds the time shortcuts.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="shortcutEnum">The time shortcut defined by the enum.</param>
        private void AddTimeShortcuts(XElement xmlElement, TimeShortcuts shortcutEnum) {
            // The 'VALUE' contains a dash-delimited list of shortcuts, '[abbreviated form]-[full form]'.
            // Value is expected to be: <MINS value="m-min"/> or <HOURS value="h"/>
            var shortcuts = ((string)xmlElement.Attribute(XmlValue)).Split('-');

            // Unlike dates, a missing element or value attribute is not skipped. Split on null
            // throws NullReferenceException, which LoadSettings rewraps as a shortcut
            // configuration error.
            if (_timeEnumToLocaleShortcut == null) {
                _timeEnumToLocaleShortcut = new Dictionary<TimeShortcuts, string[]>();
            }

            // Add throws ArgumentException when this time enum was already loaded on this
            // instance.
            _timeEnumToLocaleShortcut.Add(shortcutEnum, shortcuts);
            if (_localeShortcutToTimeEnum == null) {
                _localeShortcutToTimeEnum = new Dictionary<string, TimeShortcuts>();
            }

            // Add a locale key for all shortcut strings specified
            foreach (var shortcut in shortcuts) {
                // A form repeated among the minute and hour values throws ArgumentException here.
                _localeShortcutToTimeEnum.Add(shortcut, shortcutEnum);
            }
        }

        /// <summary>
        /// Adds the date shortcuts.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="shortcutEnum">The shortcut enum.</param>
        private void AddDateShortcuts(XElement xmlElement, DateShortcuts shortcutEnum) {
            // The 'VALUE' contains a dash-delimited list of shortcuts, '[abbreviated form]-[full form].[alternative form]'.
            // Value is expected to be: <DATE_KEYS value="t-tod.today"/> or <DATE_KEYS value="w"/>
            if (xmlElement == null || string.IsNullOrEmpty((string)xmlElement.Attribute(XmlValue))) {
                // A missing or empty line is skipped without error, leaving that enum unmapped, so
                // GetLocaleDateShortcut throws for it later.
                return;
            }

            // Only '-' splits the value. "t-tod.today" yields {"t","tod.today"}, so "tod.today" is
            // a single key and is also the verbose form.
            var shortcuts = ((string)xmlElement.Attribute(XmlValue)).Split('-');

            if (_dateEnumToLocaleShortcut == null) {
                _dateEnumToLocaleShortcut = new Dictionary<DateShortcuts, string[]>();
            }

            // Add throws ArgumentException if this enum already has an entry, as on a second
            // LoadSettings call on the same instance.
            _dateEnumToLocaleShortcut.Add(shortcutEnum, shortcuts);

            if (_localeShortcutToDateEnum == null) {
                _localeShortcutToDateEnum = new Dictionary<string, DateShortcuts>();
            }

            // Add a locale key for all shortcut strings specified
            foreach (var shortcut in shortcuts) {
                // Add throws ArgumentException when two date lines share a form, or when one value
                // repeats a form as in "t-t". The NullReferenceException handler in LoadSettings
                // does not translate that exception.
                _localeShortcutToDateEnum.Add(shortcut, shortcutEnum);
            }
        }

        /// <summary>
        /// Adds the time zone abbreviations.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        private void AddTimeZoneAbbreviations(XElement xmlElement) {
            if (xmlElement == null) {
                return;
            }

            // <RELATED_GROUP number="1250">
            //	<line number="1">
            //		<TIMEZONE_ABBR>
            //			<TZ_ABBR_NORM catAbbr="UTC"/>
            //			<TZ_ABBR_LOCL value="TC"/>
            //		</TIMEZONE_ABBR>
            var tzinfos = new Dictionary<string, string>();
            foreach (var xmltz in xmlElement.Elements()) {
                string catAbbr = null, value = null;

                foreach (var xmltf in xmltz.Elements()) {
                    switch (xmltf.Name.LocalName) {
                        case "TZ_ABBR_NORM":
                            // A TZ_ABBR_NORM element without catAbbr throws
                            // NullReferenceException.
                            catAbbr = xmltf.Attribute("catAbbr").Value;
                            break;

                        case "TZ_ABBR_LOCL":
                            value = xmltf.Attribute(XmlValue).Value;
                            break;
                    }
                }

                // An entry missing either part is skipped.
                if (catAbbr != null && value != null) {
                    // A repeated normalized abbreviation throws ArgumentException from Add.
                    tzinfos.Add(catAbbr, value);
                }
            }

            // This is set to an empty dictionary when no entry is usable. It is null only when
            // group 1250 is absent.
            LocaleTimeZoneAbbreviations = new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(tzinfos);
        }

        /// <summary>
        /// Adds a list of month names to the instance.
        /// </summary>
        /// <param name="xmlElement">The XML element containing the month name list.</param>
        private void AddMonthNames(XElement xmlElement) {
            if (xmlElement == null) {
                return;
            }

            string[] genitiveMonths = null;
            // set appropriate Genitive Months.
            if (LocaleId == FinnishLocaleId) {
                genitiveMonths = new string[12];
            }

            // <RELATED_GROUP number="2000">
            //	       <line number="1">
            //		        <MONTHS>
            //			        <MONTH_NUMBER value="1"/>
            //			        <MONTH_NAME value="January"/>
            //			        <MONTH_ABBR value="Jan"/>
            var months = new string[12]; //use 12 even for 13th month calendars since there should be no references to that 13th month.
            var shortMonths = new string[12];
            foreach (var xmlMonth in xmlElement.Elements()) {
                var monthNumberStr = "";
                var monthNameStr = "";
                var monthAbbrStr = "";
                foreach (var xmlMonthElement in xmlMonth.Elements()) {
                    switch (xmlMonthElement.Name.LocalName) {
                        case "MONTH_NUMBER":
                            monthNumberStr = xmlMonthElement.Attribute(XmlValue).Value;
                            break;

                        case "MONTH_NAME":
                            monthNameStr = xmlMonthElement.Attribute(XmlValue).Value;
                            break;

                        case "MONTH_ABBR":
                            monthAbbrStr = xmlMonthElement.Attribute(XmlValue).Value;
                            break;
                    }
                }

                // Entries with no MONTH_NUMBER are skipped.
                if (!string.IsNullOrEmpty(monthNumberStr)) {
                    // MONTH_NUMBER must be 1 to 12. Non-numeric text throws FormatException, and 0
                    // or 13 throws IndexOutOfRangeException.
                    var monthNum = int.Parse(monthNumberStr);
                    // A later entry with the same number overwrites an earlier one, and months
                    // never supplied stay null in the collection.
                    months[monthNum - 1] = monthNameStr;
                    shortMonths[monthNum - 1] = monthAbbrStr;

                    if (LocaleId == FinnishLocaleId) {
                        // The genitive is formed by appending "ta" to the nominative name, so
                        // "tammikuu" becomes "tammikuuta".
                        genitiveMonths[monthNum - 1] = monthNameStr + "ta";
                    }
                }
            }

            MonthNames = new System.Collections.ObjectModel.ReadOnlyCollection<string>(months);
            ShortMonthNames = new System.Collections.ObjectModel.ReadOnlyCollection<string>(shortMonths);

            if (genitiveMonths != null) {
                GenitiveMonthNames = new System.Collections.ObjectModel.ReadOnlyCollection<string>(genitiveMonths);
            }
        }

        /// <summary>
        /// Adds a list of day names to the instance.
        /// </summary>
        /// <param name="xmlElement">The XML element containing the day names.</param>
        private void AddDayNames(XElement xmlElement) {
            if (xmlElement == null) {
                return;
            }

            // <RELATED_GROUP number="3000">
            //	 <line number="1">
            //		 <DAYS>
            //			 <DAY_NUMBER value="1"/>
            //			 <DAY_NAME value="Sunday"/>
            //			 <DAY_ABBR value="Sun"/>
            var days = new string[7];
            var shortDays = new string[7];
            foreach (var xmlDay in xmlElement.Elements()) {
                var dayNumberStr = "";
                var dayNameStr = "";
                var dayAbbrStr = "";

                foreach (var xmlDayDetails in xmlDay.Elements()) {
                    switch (xmlDayDetails.Name.LocalName) {
                        case "DAY_NUMBER":
                            dayNumberStr = xmlDayDetails.Attribute(XmlValue).Value;
                            break;

                        case "DAY_NAME":
                            dayNameStr = xmlDayDetails.Attribute(XmlValue).Value;
                            break;

                        case "DAY_ABBR":
                            dayAbbrStr = xmlDayDetails.Attribute(XmlValue).Value;
                            break;
                    }
                }

                // Entries without a day number are skipped, and unsupplied days stay null.
                if (!string.IsNullOrEmpty(dayNumberStr)) {
                    // DAY_NUMBER must be 1 to 7, with 1 for Sunday per DayNames. Bad text or range
                    // fails as for months.
                    var dayNum = int.Parse(dayNumberStr);
                    days[dayNum - 1] = dayNameStr;
                    shortDays[dayNum - 1] = dayAbbrStr;
                }
            }

            DayNames = new System.Collections.ObjectModel.ReadOnlyCollection<string>(days);
            ShortDayNames = new System.Collections.ObjectModel.ReadOnlyCollection<string>(shortDays);
        }

        #endregion

        /// <summary>
        /// Removes escape backslashes from quote characters in a time duration format.
        /// A backslash-escaped single quote (\') becomes a single quote, and a backslash followed by two double quotes becomes a double quote.
        /// </summary>
        /// <param name="durationFormat">The time duration format string.</param>
        /// <returns></returns>
        private static string RemoveEscapedChars(string durationFormat) {
            // Null and empty input both yield an empty string.
            if (string.IsNullOrEmpty(durationFormat)) {
                return string.Empty;
            }

            // Strings with no quote character are returned unchanged, backslashes included.
            if (!durationFormat.Contains("'") && !durationFormat.Contains("\"")) {
                return durationFormat;
            }

            // For example, "h\'h\'" becomes "h'h'".
            durationFormat = durationFormat.Replace(@"\'", "'");
            // The pattern is a backslash followed by two double-quote characters, replaced by a
            // single double quote.
            return durationFormat.Replace(@"\""""", "\"");
        }
    }
}
