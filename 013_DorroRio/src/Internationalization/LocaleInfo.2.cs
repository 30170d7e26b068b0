using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Xml.XPath;
using DorroRio.Diagnostics;
using DorroRio.Extensions;
using DorroRio.Internationalization.Address;
using DorroRio.Internationalization.NameEdit;
using DorroRio.Properties;
using System.Threading;
using System.Collections.ObjectModel;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Information specific to a locale.  
    /// </summary>
    public class LocaleInfo
    {
        #region Member Variables    
        private const string XmlValue = "value";
        private const string FinnishLocaleId = "20";

        // keep track of shortcut tokens for faster indexing.
        private Dictionary<string, TimeShortcuts> _localeShortcutToTimeEnum;

        private Dictionary<TimeShortcuts, string[]> _timeEnumToLocaleShortcut;
        private Dictionary<string, string> _timeShortcutMap;

        private Dictionary<string, DateShortcuts> _localeShortcutToDateEnum;

        private Dictionary<DateShortcuts, string[]> _dateEnumToLocaleShortcut;
        private Dictionary<string, string> _dateShortcutMap;

        internal Dictionary<AddressLabels, LabelCaption> AddressLabelsStrings;
        internal Dictionary<NameItems, NameCaption> NameLabelsStrings;
        internal Dictionary<TimeDurationFormats, string> TimeDurationEnumToLocaleFormat;

        private Dictionary<string, ConjunctionRule> _conjunctionRules;
        private static readonly ReaderWriterLockSlim DateShortcutMapLock = new ReaderWriterLockSlim();
        private static readonly ReaderWriterLockSlim TimeShortcutMapLock = new ReaderWriterLockSlim();

        #endregion

        #region Internal Methods
        /// <summary>
        /// Constructs a LocaleInfo object
        /// </summary>
        /// <param name="localeId">DorroRio locale eg. enu</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public LocaleInfo(string localeId)
        {
            LocaleId = localeId;
        }

        #endregion  //Internal Methods

        #region Properties

        /// <summary>
        /// Gets current <see cref="LocaleInfo"/>. Provides a simple facade wrapping <see cref="GlobalCultureInfoManager.GetSessionLocaleInfo"/>.
        /// </summary>
        public static LocaleInfo Current
        {
            get
            {
                return GlobalCultureInfoManager.GetSessionLocaleInfo();
            }
        }

        /// <summary>
        /// Gets the DorroRio locale id (i.e. enu )
        /// </summary>
        public string LocaleId { get; internal set; }

        /// <summary>
        /// Gets the locale Name
        /// </summary>
        public string LocaleName { get; internal set; }

        public string NationalIdentifierLabel { get; private set; }

        public string NationalIdentifierName { get; private set; }

        /// <summary>
        /// Returns the string caption corresponding to the address fields and additional labels
        /// </summary>
        /// <param name="field">The address label field</param>
        /// <param name="abbreviation">True to show the abbreviation</param>
        /// <returns>Formatted string corresponding to the address fields</returns>
        public string AddressLabel(AddressLabels field, bool abbreviation)
        {
            LabelCaption strings;
            // A missing field leaves strings null and falls back to the enum name. A null
            // dictionary, when no address labels were loaded, throws instead.
            AddressLabelsStrings.TryGetValue(field, out strings);
            string result = (strings != null) ? (abbreviation ? strings.Abbreviation : strings.Title) : field.ToString();
            return result;
        }

        /// <summary>
        /// Returns the string corresponding to the name label
        /// </summary>
        /// <param name="field">name item</param>
        /// <param name="abbreviation">true to show the abbreviation</param>
        /// <returns>name label</returns>
        public string NameEditLabel(NameItems field, bool abbreviation)
        {
            NameCaption nameFieldCaption;
            string captionValue = string.Empty;

            // If group 5100 was absent, NameLabelsStrings is null and the enum name is returned.
            if (NameLabelsStrings != null && NameLabelsStrings.TryGetValue(field, out nameFieldCaption))
            {
                captionValue = abbreviation ? nameFieldCaption.Abbreviation : nameFieldCaption.Title;
            }
            else if ((int)field > 100)
            {
                int nameUsage = (int)field - 100;
                if (NameLabelsStrings != null && Enum.IsDefined(typeof(NameItems), nameUsage) &&
                    NameLabelsStrings.TryGetValue((NameItems)nameUsage, out nameFieldCaption))
                {
                    captionValue = abbreviation ? nameFieldCaption.Abbreviation : nameFieldCaption.Title;
                }
            }

            // An empty caption from the file, as well as a missing one, falls back to the enum
            // name.
            if (string.IsNullOrEmpty(captionValue))
            {
                captionValue = field.ToString();
            }
            return captionValue;
        }

        /// <summary>
        ///  Get the space count from LISTSPACES element in locale file
        /// </summary>
        public int GrammarListSpaces { get; private set; }

        /// <summary>
        /// Return the separator elements used for the set
        /// </summary>
        public string GrammarListSeparator { get; private set; }

        /// <summary>
        /// Return the alt separator elements used for the set
        /// </summary>
        public string GrammarListAltSeparator { get; private set; }

        /// <summary>
        /// Gets a conjunction rule by either its name (case insensitive) or its numeric id.
        /// </summary>
        /// <param name="name">The name of the conjunction.</param>
        /// <returns>A conjunction rule or null if the name is not found.</returns>
        public ConjunctionRule ConjunctionRule(string name)
        {
            ConjunctionRule rule;
            // Keys are stored upper-cased by display name and also as the numeric category id, for
            // example "3". The dictionary compares keys case-insensitively, so a name in any case
            // matches. It throws if group 8200 was absent and the dictionary is
            // null. A null name throws ArgumentNullException.
            if (_conjunctionRules.TryGetValue(name, out rule))
            {
                return rule;
            }
            return null;
        }

        /// <summary>
        /// Gets the alias description prefix from the Locale Info file for this language.
        /// </summary>
        public string AlsoKnownAsPrefix { get; private set; }

        /// <summary>
        /// Gets the value of the AM/PM Designator.
        /// </summary>
        public string AMDesignator { get; private set; }

        /// <summary>
        /// Gets the value of the short AM/PM designator.
        /// </summary>
        public string ShortAMDesignator { get; private set; }

        /// <summary>
        /// Gets the value of the AM/PM Designator.
        /// </summary>
        public string PMDesignator { get; private set; }

        /// <summary>
        /// Gets the value of the short AM/PM designator.
        /// </summary>
        public string ShortPMDesignator { get; private set; }

        /// <summary>
        /// Gets the names of the months.
        /// </summary>
        public ReadOnlyCollection<string> MonthNames { get; private set; }

        /// <summary>
        /// Gets the genitive names of the months.
        /// </summary>
        public ReadOnlyCollection<string> GenitiveMonthNames { get; private set; }

        /// <summary>
        /// Gets the abbreviated names of the months.
        /// </summary>
        public ReadOnlyCollection<string> ShortMonthNames { get; private set; }

        /// <summary>
        /// Gets the names of the days of the week.
        /// </summary>
        public ReadOnlyCollection<string> DayNames { get; private set; }

        /// <summary>
        /// Gets the abbreviated names of the days of the week.
        /// </summary>
        public ReadOnlyCollection<string> ShortDayNames { get; private set; }
        #endregion

        #region Friend Methods

        /// <summary>
        /// This gets the text associated with the internal shortcut needed for dates and times
        /// </summary>
        /// <param name="localeShortcut">String time shortcut for the locale</param>
        /// <param name="shortcut">out parameter will return the TimeShortcuts enum</param>
        /// <returns>If the time shortcut is valid for the specified locale</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool TryGetTimeShortcut(string localeShortcut, out TimeShortcuts shortcut)
        {
            if (_localeShortcutToTimeEnum != null && _localeShortcutToTimeEnum.TryGetValue(localeShortcut, out shortcut))
            {
                return true;
            }
            shortcut = TimeShortcuts.Invalid;
            return false;
        }

        /// <summary>
        /// Returns the locale time shortcut from the shortcut enum
        /// </summary>
        /// <param name="shortcutEnum">Serializable time shortcut</param>
        /// <param name="verbose">Best fit locale shortcut variation</param>
        /// <returns>Locale time shortcut for the shortcut enum</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string GetLocaleTimeShortcut(TimeShortcuts shortcutEnum, bool verbose)
        {
            string[] shortcuts;
            if (_timeEnumToLocaleShortcut != null && _timeEnumToLocaleShortcut.TryGetValue(shortcutEnum, out shortcuts))
            {
                // Index 0 is the primary shortcut and index 1 the verbose one. Split always
                // returns at least one element, so [0] exists.
                return verbose && shortcuts.Length > 1 ? shortcuts[1] : shortcuts[0];
            }

            // Thrown both when the enum was never loaded and before LoadSettings has run, when the
            // dictionary is still null.
            throw new ArgumentException(Resources.InvalidTimeShortcutEnum, "shortcutEnum");
        }

        /// <summary>
        /// Retrieves the map between locale time shortcut and the normalized time token according to the culture in E4L settings
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Dictionary<string, string> TimeShortcutMap
        {
            get
            {
                // Double-checked lazy build. The unlocked read only skips the lock once the map
                // exists, and the second check under the write lock stops two threads both
                // building it.
                if (_timeShortcutMap == null)
                {
                    // The lock is static, so one building thread at a time is enforced across all
                    // LocaleInfo instances, even though each instance caches its own map.
                    TimeShortcutMapLock.EnterWriteLock();
                    try
                    {
                        if (_timeShortcutMap == null)
                        {
                            Dictionary<string, string> map = new Dictionary<string, string>();
                            // The map is built from this instance's shortcuts and cached here.
                            LocaleInfo currentLocale = this;
                            if (currentLocale._localeShortcutToTimeEnum != null)
                            {
                                foreach (KeyValuePair<string, TimeShortcuts> item in currentLocale._localeShortcutToTimeEnum)
                                {
                                    string normalizedToken;
                                    if (!TimeInfo.TryGetNormalizedToken(item.Value, out normalizedToken))
                                    {
                                        // Any shortcut enum that TimeInfo cannot normalize fails
                                        // the whole map build. _timeShortcutMap stays null, so the
                                        // next access retries and throws again.
                                        throw new InvalidSetupException("Unable to get the normalized token for time shortcut: " + item.Value.ToString() + " Check system E4K, E4L settings");
                                    }
                                    map.Add(item.Key, normalizedToken);
                                }
                            }
                            _timeShortcutMap = map;
                        }
                    }
                    finally
                    {
                        TimeShortcutMapLock.ExitWriteLock();
                    }
                }
                return _timeShortcutMap;
            }
        }

        /// <summary>
        /// This gets the text associated with the internal shortcut needed for dates and times
        /// </summary>
        /// <param name="localeShortcut">String date shortcut for the locale</param>
        /// <param name="shortcut">out parameter will return the DateShortcuts enum</param>
        /// <returns>If the date shortcut is valid for the specified locale</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool TryGetDateShortcut(string localeShortcut, out DateShortcuts shortcut)
        {
            if (_localeShortcutToDateEnum != null && _localeShortcutToDateEnum.TryGetValue(localeShortcut, out shortcut))
            {
                return true;
            }
            shortcut = DateShortcuts.Invalid;
            return false;
        }

        /// <summary>
        /// Returns the locale date shortcut from the shortcut enum
        /// </summary>
        /// <param name="shortcutEnum">Serializable date shortcut</param>
        /// <param name="verbose">Best fit locale shortcut variation</param>
        /// <returns>Locale date shortcut for the shortcut enum</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string GetLocaleDateShortcut(DateShortcuts shortcutEnum, bool verbose)
        {
            string[] arrShortcuts;
            if (_dateEnumToLocaleShortcut != null && _dateEnumToLocaleShortcut.TryGetValue(shortcutEnum, out arrShortcuts))
            {
                return verbose && arrShortcuts.Length > 1 ? arrShortcuts[1] : arrShortcuts[0];
            }

            // Covers both an unloaded enum and an instance whose settings were never loaded.
            throw new ArgumentException(Resources.InvalidDateShortcutEnum, "shortcutEnum");
        }
        /// <summary>
        /// Retrieves the map between locale date shortcut and the normalized date token according to the culture in E4L settings
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Dictionary<string, string> DateShortcutMap
        {
            get
            {
                // Same double-checked pattern as TimeShortcutMap, under a separate static lock, so
                // date and time maps can build at the same time.
                if (_dateShortcutMap == null)
                {
                    DateShortcutMapLock.EnterWriteLock();
                    try
                    {
                        if (_dateShortcutMap == null)
                        {
                            Dictionary<string, string> map = new Dictionary<string, string>();
                            // Built from this instance's date shortcuts and cached on this
                            // instance.
                            LocaleInfo currentLocale = this;
                            if (currentLocale._localeShortcutToDateEnum != null)
                            {
                                foreach (KeyValuePair<string, DateShortcuts> item in currentLocale._localeShortcutToDateEnum)
                                {
                                    string normalizedToken;
                                    if (!DateInfo.TryGetNormalizedToken(item.Value, out normalizedToken))
                                    {
                                        // One unnormalizable date shortcut aborts the build. The
                                        // map stays null and every access throws again.
                                        throw new InvalidSetupException("Unable to get the normalized token for date shortcut: " + item.Value.ToString() + " Check system E4K, E4L settings");
                                    }
                                    map.Add(item.Key, normalizedToken);
                                }
                            }
                            _dateShortcutMap = map;
                        }
                    }
                    finally
                    {
                        DateShortcutMapLock.ExitWriteLock();
                    }
                }
                return _dateShortcutMap;
            }
        }

        /// <summary>
        /// Gets map of time zone full name to abbreviation.  Empty if none were found.
        /// </summary>
        public IReadOnlyDictionary<string, string> LocaleTimeZoneAbbreviations { get; private set; }

        /// <summary>
        /// loads E4L settings into a subclass
        /// </summary>
        /// <param name="xmlLocaleSettingsDoc">XML document containing data from an E4L file.</param>
        /// <exception cref="NullReferenceException" accessor="get">Locale configuration is incorrect or options are not set</exception>        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void LoadSettings(XDocument xmlLocaleSettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(LocaleInfo), "LoadSettings"))
            {
                // The 16107 reason code lets callers tell a missing document apart from a bad one.
                // NullReferenceException is thrown on purpose, matching the documented exception.
                if (xmlLocaleSettingsDoc == null)
                {
                    NullReferenceException exLocaleInfoUnavailable = new NullReferenceException(Resources.LocaleInfo_LocaleInfoUnavailable);
                    exLocaleInfoUnavailable.Data["ExceptionReason"] = "16107";
                    throw exLocaleInfoUnavailable;
                }

                XElement xmlElement;
                // Only NullReferenceExceptions, meaning a missing SUBSCRIPT or key element, are
                // turned into the 16110 shortcut error. A duplicate shortcut's ArgumentException
                // passes through unwrapped.
                try
                {
                    // The first SUBSCRIPT carrying a value attribute anywhere in the document
                    // supplies the locale name. If there is none, this falls into the 16110
                    // shortcut error, not a locale-name error.
                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//SUBSCRIPT[@value]");

                    LocaleName = xmlElement.Attribute(XmlValue).Value;

                    //loads the shortcuts for dates
                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1000']/line[@number='1']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.Today);

                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1000']/line[@number='2']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.Week);

                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1000']/line[@number='3']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.Month);

                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1000']/line[@number='4']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.MonthBegin);

                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1000']/line[@number='5']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.MonthEnd);

                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1000']/line[@number='6']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.Year);

                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1000']/line[@number='7']/DATE_KEYS");
                    AddDateShortcuts(xmlElement, DateShortcuts.Start);

                    //loads the shortcuts for times
                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1200']/line[@number='1']/TIME_KEYS");
                    AddTimeShortcuts(xmlElement, TimeShortcuts.Minute);

                    xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1200']/line[@number='2']/TIME_KEYS");
                    AddTimeShortcuts(xmlElement, TimeShortcuts.Hour);
                }
                catch (NullReferenceException ex)
                {
                    NullReferenceException exShortcutsInvalid = new NullReferenceException(Resources.ShortcutsIncorrectlyConfigured, ex);
                    exShortcutsInvalid.Data["ExceptionReason"] = "16110";
                    throw exShortcutsInvalid;
                }

                //Optional entries !!!

                //looking for national identification
                XElement xmlElementNationalIdLabel = xmlLocaleSettingsDoc.XPathSelectElement("//NID_LABEL");
                if (xmlElementNationalIdLabel != null)
                {
                    NationalIdentifierLabel = xmlElementNationalIdLabel.Attribute(XmlValue).Value;
                }

                XElement xmlElementNationalIdName = xmlLocaleSettingsDoc.XPathSelectElement("//NID_NAME");
                if (xmlElementNationalIdName != null)
                {
                    NationalIdentifierName = xmlElementNationalIdName.Attribute(XmlValue).Value;
                }

                //looking for address labels
                XElement address = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='5000']");
                // Unlike name labels, the 5000 group is required. If it is missing, address is
                // null and this throws an unwrapped NullReferenceException.
                foreach (XElement element in address.Elements())
                {
                    LabelCaption field = new LabelCaption(element);

                    // The dictionary is created only when at least one label exists. With an empty
                    // group it stays null and AddressLabel will throw.
                    if (AddressLabelsStrings == null)
                    {
                        AddressLabelsStrings = new Dictionary<AddressLabels, LabelCaption>();
                    }

                    if (AddressLabelsStrings.ContainsKey(field.Label))
                    {
                        InvalidSetupException exInvalidLocaleFile = new InvalidSetupException("Invalid E4L settings contain duplicate address label captions.");
                        exInvalidLocaleFile.Data["ExceptionReason"] = "16113";
                        throw exInvalidLocaleFile;
                    }

                    AddressLabelsStrings.Add(field.Label, field);
                }

                //looking for name usage label settings
                XElement name = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='5100']");
                if (name != null)
                {
                    foreach (XElement element in name.Elements())
                    {
                        NameCaption field = new NameCaption(element);

                        if (NameLabelsStrings == null)
                        {
                            NameLabelsStrings = new Dictionary<NameItems, NameCaption>();
                        }

                        if (NameLabelsStrings.ContainsKey(field.Label))
                        {
                            // The message says address labels, but this branch rejects duplicate
                            // name item captions. It reuses the 16113 reason code.
                            InvalidSetupException exInvalidLocaleFile = new InvalidSetupException("Invalid E4L settings contain duplicate address label captions.");
                            exInvalidLocaleFile.Data["ExceptionReason"] = "16113";
                            throw exInvalidLocaleFile;
                        }

                        NameLabelsStrings.Add(field.Label, field);
                    }
                }

                // Duration formats in <LocaleName>.LocaleInfo (such as con.LocaleInfo)
                //<RELATED_GROUP NAME="e4ltimeduration" number="1160">
                //<line number="1">
                //  <LINE_TEXT value="Format for formal display names" />
                //  <TMD_US_FMT value="0" />
                //  <TMD_LOCALE value="hh:mm:ss"/>
                // </line>
                // <line number="2">
                //  <LINE_TEXT value="Format for time spans on lists" />
                //  <TMD_US_FMT value="1" />
                //  <TMD_LOCALE value="h:mm:ss"/>
                //</line>
                //<line number="3">
                //  <LINE_TEXT value="Duration format for time spans on lists" />
                //  <TMD_US_FMT value="2" />
                //  <TMD_LOCALE value="d:hh:mm:ss"/>
                //</line>
                //</RELATED_GROUP>
                XElement timedurations = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1160']");

                //throw exception if not there
                if (timedurations == null)
                {
                    ApplicationException exInvalidTimeDuration = new ApplicationException(Resources.InvalidTimeDurationSetup);
                    exInvalidTimeDuration.Data["ExceptionReason"] = "16116";
                    throw exInvalidTimeDuration;
                }

                // Each line starts from the previous line's value, not a reset. A line with no
                // TMD_US_FMT reuses the earlier enum, which then trips the duplicate check below.
                // The first such line gets Hcolon_MMcolonSS, which later makes the Add of the
                // derived format fail.
                TimeDurationFormats timeDurationFormat = TimeDurationFormats.Hcolon_MMcolonSS;
                foreach (XElement element in timedurations.Elements())
                {
                    int enumValue = 0;
                    string localeFormat = null;
                    foreach (XElement current in element.Elements())
                    {
                        switch (current.Name.LocalName)
                        {
                            case "TMD_US_FMT":
                                // A missing value attribute throws NullReferenceException here,
                                // which is not caught. Only a non-numeric value becomes 16122.
                                if (!int.TryParse(current.Attribute(XmlValue).Value, out enumValue))
                                {
                                    ApplicationException exInvalidTimeDuration = new ApplicationException(Resources.TimeDurationInvalid);
                                    exInvalidTimeDuration.Data["ExceptionReason"] = "16122";
                                    throw exInvalidTimeDuration;
                                }
                                // The cast does not check that enumValue is a defined
                                // TimeDurationFormats member.
                                timeDurationFormat = (TimeDurationFormats)enumValue;
                                break;

                            case "TMD_LOCALE":
                                // Unescaping runs before the backslash doubling at the Add below.
                                // Reversing the order would double the backslash in \' and leave
                                // the quote escaped.
                                localeFormat = RemoveEscapedChars(current.Attribute(XmlValue).Value);
                                break;
                            default:
                                // Inside a switch, continue moves on to the next child element, so
                                // unknown tags such as LINE_TEXT are skipped.
                                continue;
                        }
                    }

                    if (TimeDurationEnumToLocaleFormat == null)
                    {
                        TimeDurationEnumToLocaleFormat = new Dictionary<TimeDurationFormats, string>();
                    }

                    if (TimeDurationEnumToLocaleFormat.ContainsKey(timeDurationFormat))
                    {
                        InvalidSetupException exInvalidE4lSetting = new InvalidSetupException("Invalid E4L settings contains duplicate time duration formats.");
                        exInvalidE4lSetting.Data["ExceptionReason"] = "16119";
                        throw exInvalidE4lSetting;
                    }

                    if (localeFormat != null)
                    {
                        // Backslashes are doubled after the quote unescaping, so a format such as
                        // h\m keeps its backslash as a literal, escaped one.
                        TimeDurationEnumToLocaleFormat.Add(timeDurationFormat, localeFormat.Replace(@"\", @"\\"));
                    }
                    else
                    {
                        ApplicationException exInvalidTimeDuration = new ApplicationException(Resources.TimeDurationInvalid);
                        exInvalidTimeDuration.Data["ExceptionReason"] = "16125";
                        throw exInvalidTimeDuration;
                    }
                }

                // Hcolon_MMcolonSS was only the loop's starting value, so the HcolonMMcolonSS
                // entry must come from the file. If no line supplies it, this indexer throws
                // KeyNotFoundException rather than the 16128 exception below.
                string localeDurationFormat = TimeDurationEnumToLocaleFormat[TimeDurationFormats.HcolonMMcolonSS];

                if (string.IsNullOrEmpty(localeDurationFormat))
                {
                    ApplicationException exInvalidTimeDuration = new ApplicationException(Resources.TimeDurationInvalid);
                    exInvalidTimeDuration.Data["ExceptionReason"] = "16128";
                    throw exInvalidTimeDuration;
                }

                // Duration format:  hh:mm:ss   becomes   [hh:]mm:ss
                localeDurationFormat = "[" + localeDurationFormat.Insert(localeDurationFormat.IndexOf('m'), "]");
                // Add throws if the file also gave a line whose TMD_US_FMT maps to
                // Hcolon_MMcolonSS. This derived format must therefore be the only source of that
                // key.
                TimeDurationEnumToLocaleFormat.Add(TimeDurationFormats.Hcolon_MMcolonSS, localeDurationFormat);

                //loads the user defined list separator (optional)
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//SEPARATOR");
                if (xmlElement != null)
                {
                    GrammarListSeparator = xmlElement.Attribute(XmlValue).Value;
                }

                //loads the alternate list separator (optional)
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//ALT_SEP");
                if (xmlElement != null)
                {
                    GrammarListAltSeparator = xmlElement.Attribute(XmlValue).Value;
                }

                //loads the number of spaces before the separartor element
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//LISTSPACES");
                if (xmlElement != null)
                {
                    string listSpaces = xmlElement.Attribute(XmlValue).Value;
                    int spaceCount;
                    // A non-numeric LISTSPACES is ignored silently and the count stays 0.
                    if (int.TryParse(listSpaces, out spaceCount))
                    {
                        GrammarListSpaces = spaceCount;
                    }
                }

                //loads the AlsoKnownAs prefix string
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//AKA_PREFIX");
                if (xmlElement != null)
                {
                    AlsoKnownAsPrefix = xmlElement.Attribute(XmlValue).Value;
                }

                //loads the strings used to represent abbreviated time or date representations
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//TIME_AM");
                if (xmlElement != null)
                {
                    AMDesignator = xmlElement.Attribute(XmlValue).Value;
                }
                else
                {
                    // When the element is absent, the designator is the single character 127, not
                    // null or empty, so callers always get a non-empty string.
                    AMDesignator = Convert.ToChar(127).ToString();
                }

                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//SHORT_AM");
                if (xmlElement != null)
                {
                    ShortAMDesignator = xmlElement.Attribute(XmlValue).Value;
                }
                else
                {
                    ShortAMDesignator = Convert.ToChar(127).ToString();
                }

                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//TIME_PM");
                if (xmlElement != null)
                {
                    PMDesignator = xmlElement.Attribute(XmlValue).Value;
                }
                else
                {
                    PMDesignator = Convert.ToChar(127).ToString();
                }

                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//SHORT_PM");
                if (xmlElement != null)
                {
                    ShortPMDesignator = xmlElement.Attribute(XmlValue).Value;
                }
                else
                {
                    ShortPMDesignator = Convert.ToChar(127).ToString();
                }

                //get conjunction rules (if present)
                xmlElement = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='8200']");
                if (xmlElement != null)
                {
                    // get all the conjunction rules
                    foreach (var element in xmlElement.Elements())
                    {
                        var rule = new ConjunctionRule(element);
                        if (_conjunctionRules == null)
                        {
                            _conjunctionRules = new Dictionary<string, ConjunctionRule>(StringComparer.CurrentCultureIgnoreCase);
                        }

                        // add by display text and numeric id
                        string textKey = rule.DisplayName.ToUpper();
                        if (_conjunctionRules.ContainsKey(textKey))
                        {
                            InvalidSetupException exInvalidLocaleFile = new InvalidSetupException("Invalid E4L settings contain duplicate conjunction rule names.");
                            exInvalidLocaleFile.Data["ExceptionReason"] = "16113";
                            throw exInvalidLocaleFile;
                        }
                        _conjunctionRules.Add(textKey, rule);

                        // The id and name share one key space. A display name that upper-cases to
                        // another rule's id string is reported as a duplicate.
                        string idKey = ((int)rule.CategoryID).ToString();
                        if (_conjunctionRules.ContainsKey(idKey))
                        {
                            InvalidSetupException exInvalidLocaleFile = new InvalidSetupException("Invalid E4L settings contain duplicate conjunction rule names.");
                            exInvalidLocaleFile.Data["ExceptionReason"] = "16113";
                            throw exInvalidLocaleFile;
                        }
                        _conjunctionRules.Add(idKey, rule);
                    }
                }

                XElement timeZoneList = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1250']");
                AddTimeZoneAbbreviations(timeZoneList);

                XElement monthNames = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='2000']");
                AddMonthNames(monthNames);

                XElement dayNames = xmlLocaleSettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='3000']");
                AddDayNames(dayNames);
            }
        }

        /// <summary>
        /// add the time shortcuts
        /// </summary>
        /// <param name="xmlElement">locale info xml</param>
        /// <param name="shortcutEnum">the time shortcut enum</param>
        private void AddTimeShortcuts(XElement xmlElement, TimeShortcuts shortcutEnum)
        {
            // The attribute value is split on '-'. For example "t-today" gives two shortcuts for
            // one enum. A missing element throws NullReferenceException, which LoadSettings
            // reports as misconfigured shortcuts. An empty value gives a single empty-string
            // shortcut.
            string[] shortcuts = ((string)xmlElement.Attribute(XmlValue)).Split('-');

            if (_timeEnumToLocaleShortcut == null)
            {
                _timeEnumToLocaleShortcut = new Dictionary<TimeShortcuts, string[]>();
            }
            // Add throws if the same enum is loaded twice, so LoadSettings can only run once per
            // instance.
            _timeEnumToLocaleShortcut.Add(shortcutEnum, shortcuts);

            if (_localeShortcutToTimeEnum == null)
            {
                _localeShortcutToTimeEnum = new Dictionary<string, TimeShortcuts>();
            }
            foreach (string s in shortcuts)
            {
                // Every variant maps back to the enum. The same token repeated in one value, or
                // reused by the other time shortcut, throws ArgumentException, which is not caught
                // as a configuration error.
                _localeShortcutToTimeEnum.Add(s, shortcutEnum);
            }
        }

        /// <summary>
        /// add the date shortcuts
        /// </summary>
        /// <param name="xmlElement">locale info xml</param>
        /// <param name="shortcutEnum">the date shortcut enum</param>
        private void AddDateShortcuts(XElement xmlElement, DateShortcuts shortcutEnum)
        {
            // Split on '-', the same as time shortcuts. A missing DATE_KEYS element throws
            // NullReferenceException, which is wrapped as 16110 by the caller.
            string[] shortcuts = ((string)xmlElement.Attribute(XmlValue)).Split('-');

            if (_dateEnumToLocaleShortcut == null)
            {
                _dateEnumToLocaleShortcut = new Dictionary<DateShortcuts, string[]>();
            }
            _dateEnumToLocaleShortcut.Add(shortcutEnum, shortcuts);

            if (_localeShortcutToDateEnum == null)
            {
                _localeShortcutToDateEnum = new Dictionary<string, DateShortcuts>();
            }
            foreach (string s in shortcuts)
            {
                // Shortcut tokens must be unique across all seven date keys. A duplicate throws
                // ArgumentException from Add.
                _localeShortcutToDateEnum.Add(s, shortcutEnum);
            }
        }

        /// <summary>
        /// Adds known time zone abbreviations
        /// </summary>
        /// <param name="xmlElement">The xml element where we will pull abbreviations.</param>
        private void AddTimeZoneAbbreviations(XElement xmlElement)
        {
            // With the group absent, LocaleTimeZoneAbbreviations stays null, not empty, despite
            // its summary.
            if (xmlElement == null)
            {
                return;
            }

            var map = new Dictionary<string, string>();

            foreach (XElement zone in xmlElement.Elements())
            {
                string category = null;
                string abbreviation = null;
                foreach (var line in zone.Elements())
                {
                    switch (line.Name.LocalName)
                    {
                        case "TZ_ABBR_NORM":
                            // <TZ_ABBR_NORM catAbbr="PST" stdAbbr="PST" ucCatAbbr="PST" ucStdAbbr="PST" daylightFlag="false" />
                            category = line.Attribute("catAbbr").Value;
                            break;
                        case "TZ_ABBR_LOCL":
                            abbreviation = line.Attribute(XmlValue).Value;
                            break;
                    }
                }

                // add to collection
                if (category != null && abbreviation != null)
                {
                    // Zones lacking either part are skipped. A repeated catAbbr throws
                    // ArgumentException.
                    map.Add(category, abbreviation);
                }
            }

            LocaleTimeZoneAbbreviations = new ReadOnlyDictionary<string, string>(map);
        }

        /// <summary>
        /// Adds the months. Very super special logic for genitive months in Finnish.
        /// </summary>
        /// <param name="xmlElement">The xml element.</param>
        private void AddMonthNames(XElement xmlElement)
        {
            if (xmlElement == null)
            {
                return;
            }

            string[] genMonthName = null;
            // LocaleId is compared by ordinal string equality, so only the exact id "20" gets
            // genitive names. Otherwise GenitiveMonthNames stays null.
            if (LocaleId == FinnishLocaleId)
            {
                genMonthName = new string[12];
            }

            // add all months
            var monthNames = new string[12];
            var shortMonthNames = new string[12];
            foreach (XElement month in xmlElement.Elements())
            {
                var number = "";
                var name = "";
                var abbreviation = "";
                foreach (XElement line in month.Elements())
                {
                    switch (line.Name.LocalName)
                    {
                        case "MONTH_NUMBER":
                            number = line.Attribute(XmlValue).Value;
                            break;
                        case "MONTH_NAME":
                            name = line.Attribute(XmlValue).Value;
                            break;
                        case "MONTH_ABBR":
                            abbreviation = line.Attribute(XmlValue).Value;
                            break;
                    }
                }

                // add to collection
                if (!string.IsNullOrEmpty(number))
                {
                    // MONTH_NUMBER must be 1 to 12. Other values throw from int.Parse or the array
                    // index, and months not listed stay null in the collections.
                    var monthNumber = int.Parse(number);
                    monthNames[monthNumber - 1] = name;
                    shortMonthNames[monthNumber - 1] = abbreviation;


                    // KB007210: Finnish dates in grammar phrases use the genitive month name
                    if (LocaleId == FinnishLocaleId)
                    {
                        // the finnish month name + 'ta'
                        // this is the only language to ever need this behavior
                        genMonthName[monthNumber - 1] = name + "ta";
                    }
                }
            }

            MonthNames = new ReadOnlyCollection<string>(monthNames);
            ShortMonthNames = new ReadOnlyCollection<string>(shortMonthNames);
            if (genMonthName != null)
            {
                GenitiveMonthNames = new ReadOnlyCollection<string>(genMonthName);
            }
        }

        /// <summary>
        /// Adds the days.
        /// </summary>
        /// <param name="xmlElement">The xml element.</param>
        private void AddDayNames(XElement xmlElement)
        {
            if (xmlElement == null)
            {
                return;
            }

            var dayNames = new string[7];
            var shortDayNames = new string[7];
            foreach (XElement day in xmlElement.Elements())
            {
                var number = "";
                var name = "";
                var abbreviation = "";
                foreach (XElement line in day.Elements())
                {
                    switch (line.Name.LocalName)
                    {
                        case "DAY_NUMBER":
                            number = line.Attribute(XmlValue).Value;
                            break;
                        case "DAY_NAME":
                            name = line.Attribute(XmlValue).Value;
                            break;
                        case "DAY_ABBR":
                            abbreviation = line.Attribute(XmlValue).Value;
                            break;
                    }
                }

                // add to collection
                if (!string.IsNullOrEmpty(number))
                {
                    // DAY_NUMBER must be 1 to 7, and it numbers the slots from index 0. Unlisted
                    // days stay null, and a bad number throws.
                    var dayNumber = int.Parse(number);
                    dayNames[dayNumber - 1] = name;
                    shortDayNames[dayNumber - 1] = abbreviation;
                }
            }

            DayNames = new ReadOnlyCollection<string>(dayNames);
            ShortDayNames = new ReadOnlyCollection<string>(shortDayNames);
        }

        // Unescapes escaped single-quotes and quotes in a duration format.
        private static string RemoveEscapedChars(string durationFormat)
        {
           if (string.IsNullOrEmpty(durationFormat))
           {
               return string.Empty;
           }

            // This is a fast path: with no quote characters present there is nothing to unescape.
            if (!durationFormat.Contains("'") && !durationFormat.Contains("\""))
            {
                return durationFormat;
            }

            durationFormat = durationFormat.Replace(@"\'", "'");
            // The verbatim pattern @"\""""" is backslash followed by two double quotes, and it
            // becomes a single double quote. A lone \" is left as it is.
            return durationFormat.Replace(@"\""""", "\"");
        }

        #endregion  // Friend Methods
    }
}
