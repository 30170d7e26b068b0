using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using DorroRio.Diagnostics;
using DorroRio.Internationalization.Address;
using DorroRio.Properties;

namespace DorroRio.Internationalization
{
    /// <summary>
    ///     Contains internationalization information for entire application that this library is used in, and provides
    ///     management of this information.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class GlobalCultureInfoManager
    {
        /// <summary>
        ///     Contains all versions of CountryInfo used throughout application's lifetime by all users, listed chronologically as
        ///     the XML has been inserted into the database. Mapping is Country ID -> chronological list of corresponding
        ///     CountryInfo
        /// </summary>
        private static readonly Dictionary<string, List<CountryInfoBase>> CountryInfoVersion =
            new Dictionary<string, List<CountryInfoBase>>();

        /// <summary>
        ///     Contains all versions of LocaleInfo used throughout application's lifetime by all users, listed according to
        ///     chronologically as the XML has been inserted into the DB. Mapping is Locale ID -> chronological list of
        ///     corresponding LocaleInfo
        /// </summary>
        private static readonly Dictionary<string, List<LocaleInfo>> LocaleInfoVersion =
            new Dictionary<string, List<LocaleInfo>>();

        /// <summary>
        ///     Key: Locale ID
        ///     Value: Locale name, for example "enUS"
        /// </summary>
        private static readonly Dictionary<string, string> LocaleIdToLocaleName = new Dictionary<string, string>();

        /// <summary>
        ///     Key: Locale name, for example enUS
        ///     Value: Locale ID
        /// </summary>
        private static readonly Dictionary<string, string> LocaleNameToLocaleId = new Dictionary<string, string>();

        /// <summary>
        ///     Locker object to ensure thread safety.
        /// </summary>
        private static readonly ReaderWriterLockSlim Lock = new ReaderWriterLockSlim();

        /// <summary>
        ///     Provides internationalization data for <see cref="GlobalCultureInfoManager" />
        /// </summary>
        private static IInternationalizationProviderBase s_i18nProvider;

        /// <summary>
        ///     If initialization of the library has failed, reason for failure will be stored here. This value is set to null if
        ///     initialization succeeded.
        /// </summary>
        private static Exception s_initializationException;

        /// <summary>
        ///     Set when loading locale info fails (for the purpose of debugging).
        /// </summary>
        private static string s_loadingLocaleXML;

        /// <summary>
        ///     Set when loading country info fails (for the purpose of debugging).
        /// </summary>
        private static string s_loadingCountryXML;

        /// <summary>
        ///     Initializes this library with provided internationalization provider. Access
        ///     <see cref="GlobalCultureInfoManager" /> from other assemblies after initializing it.
        /// </summary>
        /// <param name="internationalizationProvider">
        ///     Provides internationalization data for <see cref="GlobalCultureInfoManager" />.
        ///     Internationalization cannot be used without initializing <see cref="GlobalCultureInfoManager" />.
        /// </param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void Initialize(IInternationalizationProvider internationalizationProvider)
        {
            Initialize((IInternationalizationProviderBase)internationalizationProvider);
        }

        /// <summary>
        ///     Initializes this library with provided internationalization provider. Access
        ///     <see cref="GlobalCultureInfoManager" /> from other assemblies after initializing it.
        /// </summary>
        /// <param name="internationalizationProvider">
        ///     Provides internationalization data for <see cref="GlobalCultureInfoManager" />.
        ///     Internationalization cannot be used without initializing <see cref="GlobalCultureInfoManager" />.
        /// </param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void Initialize(IInternationalizationProviderBase internationalizationProvider)
        {
            using (TraceWriter.StartBlock(typeof(GlobalCultureInfoManager), "Initialize"))
            {
                try
                {
                    if (internationalizationProvider == null)
                    {
                        throw new ArgumentNullException("internationalizationProvider");
                    }

                    // The write lock is only tried for 100 ms; if another thread holds it,
                    // initialization fails with WriteLockError rather than waiting, and that
                    // failure is recorded as the initialization exception.
                    if (Lock.TryEnterWriteLock(100))
                    {
                        try
                        {
                            // Set before loading, so IsInitialized returns true even when loading
                            // then fails; check InitializationException as well.
                            s_i18nProvider = internationalizationProvider;

                            try //first try load it from XML, if available, in this case C1X records in E2X where available
                            {
                                IntializeInternal(false);
                            }
                            catch (Exception xmlException1)
                            {
                                try //if this fails, then generate internationalization data from pure DB (Generate XML)
                                {
                                    CreateLoadFailedWarning("Failed initial internationalization loading from E2X record XML.", xmlException1);
                                    // Second attempt asks the provider to load direct XML.
                                    // IntializeInternal clears every map first, so nothing
                                    // half-loaded by the first attempt survives into this one.
                                    IntializeInternal(true);
                                }
                                catch (Exception xmlException2)
                                {
                                    CreateLoadFailedWarning("Failed second internationalization loading from generated XML.", xmlException2);
                                    // Rethrows the second failure; the first is only written to
                                    // the trace. The outer handler stores it so InitializeSession
                                    // refuses sessions until a later Initialize succeeds.
                                    throw;
                                }
                            }

                            s_initializationException = null;
                        }
                        finally
                        {
                            Lock.ExitWriteLock();
                        }
                    }
                    else
                    {
                        throw new ApplicationException(Resources.WriteLockError);
                    }
                }
                catch (Exception exception)
                {
                    // Any failure, including a null provider or lock timeout, is kept here. It is
                    // cleared by a later successful Initialize, which lets InitializeSession
                    // proceed again.
                    s_initializationException = exception;
                    throw;
                }
            }
        }

        private static void CreateLoadFailedWarning(string title, Exception exception)
        {
            StringBuilder strMsg = new StringBuilder(title);
            strMsg.AppendLine();
            strMsg.AppendLine("Exception: ");
            strMsg.AppendLine(exception.ToString());
            strMsg.AppendLine();

            // The XML fields hold the document that was being parsed when loading stopped. They
            // are cleared after reporting so a second failure does not repeat the first one's XML.
            if (!string.IsNullOrEmpty(s_loadingLocaleXML))
            {
                strMsg.AppendLine("Failed locale XML: ");
                strMsg.AppendLine(s_loadingLocaleXML);
                s_loadingLocaleXML = null;
            }

            if (!string.IsNullOrEmpty(s_loadingCountryXML))
            {
                strMsg.AppendLine("Failed country XML: ");
                strMsg.AppendLine(s_loadingCountryXML);
                s_loadingCountryXML = null;
            }

            TraceWriter.WriteError(strMsg.ToString());
            TraceWriter.TriggerAlert(AlertType.Warning);
        }

        private static void IntializeInternal(bool loadDirectXML)
        {
            // Clearing all four maps makes a retry start from nothing; without it the retry would
            // append second versions and keep stale name/ID pairs.
            CountryInfoVersion.Clear();
            LocaleInfoVersion.Clear();
            LocaleIdToLocaleName.Clear();
            LocaleNameToLocaleId.Clear();

            // Providers that only implement IInternationalizationProvider ignore loadDirectXML, so
            // the fallback load may return the same data as the first try. A provider implementing
            // neither interface fails the cast and throws.
            var i18nProvider2 = s_i18nProvider as IInternationalizationProvider2;
            InitializationData initData = (i18nProvider2 == null) ?
                ((IInternationalizationProvider)s_i18nProvider).Initialize() : i18nProvider2.Initialize(new InternationalizationProviderArgs { LoadDirectXML = loadDirectXML });

            // At least one locale is required because InitializeSession looks up the session
            // locale in these maps.
            if (initData.LocaleInfo.Count == 0)
            {
                //something went horribly wrong, we should get at least one supported locale.
                throw new InvalidSetupException(Resources.GlobalCultureInfoManager_NoSupportedLocales);
            }

            //Add all locales first.
            foreach (var keyValuePair in initData.LocaleInfo)
            {
                // Remembered only while this locale loads; if LocaleVersionChanged throws, the
                // field keeps this XML for CreateLoadFailedWarning. After success it is reset to
                // empty, which the IsNullOrEmpty check skips.
                s_loadingLocaleXML = keyValuePair.Value;
                LocaleVersionChanged(keyValuePair.Key, keyValuePair.Value, true);
                s_loadingLocaleXML = "";
            }

            string countryInfoXml = initData.CountryInfo;
            //Now, load CountryInfo. OVER-RIDES CultureInfo for Locale if set in CountryInfo.
            if (string.IsNullOrEmpty(countryInfoXml))
            {
                //nothing in db that could be used, we have a bug or something wrong.
                throw new InvalidSetupException(Resources.GlobalCultureInfoManager_CountryInfoNotAvailable);
            }

            s_loadingCountryXML = countryInfoXml;
            // Passes locked = true because Initialize already holds the write lock;
            // ReaderWriterLockSlim is not recursive by default, so entering again would throw. The
            // country setting is always stored under ID "1".
            CountryVersionChanged("1", countryInfoXml, true);
            s_loadingCountryXML = null;
        }

        /// <summary>
        ///     Returns whether this library has been initialized.
        /// </summary>
        /// <returns>true if this library has been initialized, otherwise returns false.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool IsInitialized()
        {
            return (s_i18nProvider != null);
        }

        /// <summary>
        ///     Returns initialization exception, if it occurred, otherwise returns null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Exception InitializationException
        {
            get { return s_initializationException; }
        }

        /// <summary>
        ///     Initializes Console, Http or WPF session.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void InitializeSession()
        {
            //CultureInfoManager was not initialized.
            if (s_initializationException != null)
            {
                throw new InvalidSetupException(
                    "Initialization of GlobalCultureInfoManager has failed. No sessions allowed.",
                    s_initializationException);
            }

            //Custom country for this session
            {
                Lock.EnterReadLock();

                try
                {
                    // Throws KeyNotFoundException if initialization never loaded country "1". The
                    // session pins the newest version by index, e.g. three loaded versions give
                    // CountryVersion 2, so later added versions do not affect this session.
                    List<CountryInfoBase> countryInfos = CountryInfoVersion["1"];
                    s_i18nProvider.CountryVersion = countryInfos.Count - 1;
                }
                finally
                {
                    Lock.ExitReadLock();
                }
            }

            // Must run before reading Locale, since the locale ID below is looked up from the name
            // the provider just set.
            s_i18nProvider.LookUpAndSetLocale();
            string locale = s_i18nProvider.Locale;

            {
                Lock.EnterReadLock();

                try
                {
                    string localeId = GetLocaleIdFromLocaleName(locale);
                    List<LocaleInfo> localeInfos = LocaleInfoVersion[localeId];
                    // Pins the session to the newest version of its locale, as done for the
                    // country above.
                    s_i18nProvider.LocaleVersion = localeInfos.Count - 1;
                }
                finally
                {
                    Lock.ExitReadLock();
                }
            }
        }

        /// <summary>
        ///     Returns this session's country information.
        /// </summary>
        /// <returns>Session's country information or null if session was not set.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CountryInfo GetSessionCountryInfo()
        {
            Lock.EnterReadLock();

            try
            {
                List<CountryInfoBase> countryInfos = CountryInfoVersion["1"];
                // Indexes with the version pinned by InitializeSession; calling before a session
                // is set up uses whatever CountryVersion the provider holds, and an index outside
                // the list throws.
                return (CountryInfo)countryInfos[s_i18nProvider.CountryVersion];
            }
            finally
            {
                Lock.ExitReadLock();
            }
        }

        /// <summary>
        ///     Returns this session's culture information or NULL if session has not been set.
        /// </summary>
        /// <returns>Session's culture information or NULL if session has not been set.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo GetSessionCultureInfo()
        {
            string sessionLocaleName = s_i18nProvider.Locale;
            CountryInfo sessionCountryInfo = GetSessionCountryInfo();
            CultureInfo sessionCultureInfo = sessionCountryInfo.GetCultureInfo(sessionLocaleName);

            return sessionCultureInfo;
        }

        /// <summary>
        ///     Returns this session's locale information.
        /// </summary>
        /// <returns>This session's locale information.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static LocaleInfo GetSessionLocaleInfo()
        {
            string sessionLocaleName = s_i18nProvider.Locale;

            Lock.EnterReadLock();

            try
            {
                // The name lookup happens inside the read lock, so the name maps are read under
                // the same lock that guards writes to them.
                List<LocaleInfo> localeInfos = LocaleInfoVersion[GetLocaleIdFromLocaleName(sessionLocaleName)];
                return localeInfos[s_i18nProvider.LocaleVersion];
            }
            finally
            {
                Lock.ExitReadLock();
            }
        }

        /// <summary>
        ///     Returns locale name for current locale for this session, for example "enUS". Locale name determines
        ///     language, and possibly locale specific reports.
        /// </summary>
        /// <returns>Current locale for this session.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static string GetCurrentLocale()
        {
            return s_i18nProvider.Locale;
        }

        /// <summary>
        ///     Replaces, via internationalization provider, <see cref="DateTime.Now" />
        /// </summary>
        /// <returns>Current time</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static DateTime GetCurrentTime()
        {
            return s_i18nProvider.GetCurrentTime();
        }

        /// <summary>
        ///     Finds apropriate CountryInfo for addressCountry.
        /// </summary>
        /// <param name="addressCountry">Country name.</param>
        /// <returns>High-prio info for info country, otherwise default CountryInfo.</returns>
        public static CountryInfoBase CountryInfoFromAddressCountry(string addressCountry)
        {
            bool isDefault; // unused
            return CountryInfoFromAddressCountry(addressCountry, out isDefault);
        }

        /// <summary>
        ///     Finds appropriate CountryInfo for addressCountry.
        /// </summary>
        /// <param name="addressCountry">Country from address of an entity.</param>
        /// <param name="isDefault">Whether the CountryInfo is the default one or was determined by address</param>
        /// <returns>High-prio info for info country, default CountryInfo if no CountryInfo for the addressCountry is available.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CountryInfoBase CountryInfoFromAddressCountry(string addressCountry, out bool isDefault)
        {
            isDefault = false;

            // Null is treated like an empty country, which returns the default info below.
            if (addressCountry == null)
            {
                addressCountry = "";
            }

            CountryInfo defaultInfo = CountryInfo.Current;
            AddressInfo addressInfo = defaultInfo.Address;

            // First try to find country info that matches address country
            if (string.IsNullOrEmpty(addressCountry) || (CountryInfo.GetAddressCountry("1") == addressCountry))
            {
                return defaultInfo;
            }

            Dictionary<string, string> test = addressInfo.CountryIDFromAddressCountry;
            string countryID;
            // The mapping table may be null; then lookup falls through to the default rules.
            if (test != null  && test.TryGetValue(addressCountry, out countryID))
            {
                return GetCountryInfoBase(countryID);
            }

            // If not found, try user's Default country info
            if (!string.IsNullOrEmpty(addressInfo.DefaultAddressCountryID))
            {
                isDefault = true;
                return GetCountryInfoBase(addressInfo.DefaultAddressCountryID);
            }

            // If not found and no custom default defined, use system wide current default info
            if (string.IsNullOrEmpty(addressInfo.AddressCountry))
            {
                isDefault = true;
                return defaultInfo;
            }

            // Return null if can't find any proper country info.
            return null;
        }

        /// <summary>
        ///     Returns LocaleInfo by Locale ID from current LocaleInfo versions.
        /// </summary>
        /// <param name="localeId">Locale ID for locale that we want to get.</param>
        /// <returns>LocaleInfo by Locale ID from current LocaleInfo versions.</returns>
        private static LocaleInfo GetLocaleInfo(string localeId)
        {
            // Resolves the ID to a name and back, so an ID that was never loaded throws
            // InvalidSetupException here. This runs outside the lock.
            string localeName = GetLocaleNameFromLocaleId(localeId);

            Lock.EnterReadLock();

            try
            {
                List<LocaleInfo> localeInfos = LocaleInfoVersion[GetLocaleIdFromLocaleName(localeName)];
                // Unlike the session lookups, this always takes the newest version, not a pinned
                // one.
                return localeInfos[localeInfos.Count - 1]; // Use current version
            }
            finally
            {
                Lock.ExitReadLock();
            }
        }

        /// <summary>
        ///     Finds appropriate LocaleInfo for addressCountry. Locale is user's current locale.
        /// </summary>
        /// <param name="addressCountry">Country from address of an entity.</param>
        /// <returns>High-prio info for info addressCountry, default LocaleInfo if no LocaleInfo for the addressCountry is available.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static LocaleInfo LocaleInfoFromAddressCountry(string addressCountry)
        {
            LocaleInfo localeInfo = GetSessionLocaleInfo();

            if (string.IsNullOrEmpty(addressCountry))
            {
                return localeInfo;
            }

            CountryInfo defaultInfo = CountryInfo.Current;
            string localeId = GetLocaleIdFromLocaleName(GetCurrentLocale());
            AddressInfo addressInfo = defaultInfo.Address;

            // The key combines address country and the session locale ID with "^", e.g. country
            // "X" and locale ID "7" give "X^7", so the same country may map to different locales
            // per session language.
            string key = addressCountry + "^" + localeId;
            if (addressInfo.LocaleIDFromAddressCountry != null)
            {
                string newLocaleID;
                if (addressInfo.LocaleIDFromAddressCountry.TryGetValue(key, out newLocaleID))
                {
                    localeInfo = GetLocaleInfo(newLocaleID);
                }
            }

            return localeInfo;
        }

        /// <summary>
        ///     Returns a CountryInfo object for the given phone number.
        /// </summary>
        /// <param name="phoneNumber">Phone number. Will be modified to be set to international format.</param>
        /// <param name="countryCode">Returned country code embedded in the given phone number.</param>
        /// <returns>CountryInfo object.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CountryInfoBase CountryInfoFromPhoneNumber(ref string phoneNumber, out string countryCode)
        {
            string countryID = PhoneInfo.GetCountryIDFromPhoneNumber(ref phoneNumber, out countryCode);
            // An empty or null ID means no country was recognised, and null is returned instead of
            // a default.
            return string.IsNullOrEmpty(countryID) ? null : GetCountryInfoBase(countryID);
        }

        /// <summary>
        ///     Returns locale name from locale ID
        /// </summary>
        /// <param name="localeId">locale ID</param>
        /// <returns>locale name, for example "enUS"</returns>
        private static string GetLocaleNameFromLocaleId(string localeId)
        {
            string localeName;
            if (!LocaleIdToLocaleName.TryGetValue(localeId, out localeName))
            {
                throw new InvalidSetupException(string.Format(Resources.GlobalCultureInfoManager_UnknownLocaleID, localeId));
            }

            return localeName;
        }

        /// <summary>
        ///     Gets LocaleID that corresponds to locale name
        /// </summary>
        /// <param name="localeName">Name of locale for example "enUS"</param>
        /// <returns>Locale ID</returns>
        private static string GetLocaleIdFromLocaleName(string localeName)
        {
            string localeId;
            // Lookup uses the upper-cased name, so stored names must be upper case to match;
            // "enUS" finds only a key "ENUS".
            if (!LocaleNameToLocaleId.TryGetValue(localeName.ToUpper(), out localeId))
            {
                throw new InvalidSetupException(string.Format(Resources.GlobalCultureInfoManager_LocaleNotSupported, localeName));
            }

            return localeId;
        }

        /// <summary>
        ///     Loads a new country version into memory in the client.
        /// </summary>
        /// <param name="countryId">countryId of country that changed.</param>
        /// <param name="countryInfoXml">XML of country settings that changed.</param>
        /// <param name="locked">Whether or not this manager has already locked. (True if called from initialization.)</param>
        private static void CountryVersionChanged(string countryId, string countryInfoXml, bool locked)
        {
            using (TraceWriter.StartBlock(typeof(GlobalCultureInfoManager), "CountryVersionChanged"))
            {
                // Parsing happens before the lock is taken, so bad XML throws without the lock
                // being held.
                var countryInfo = new CountryInfo(countryId, XDocument.Parse(countryInfoXml));

                // With locked = false the lock is only tried for 100 ms, then WriteLockError is
                // thrown.
                if (locked || Lock.TryEnterWriteLock(100))
                {
                    try
                    {
                        List<CountryInfoBase> countryInfos;
                        // Create Countries if needed
                        if (!CountryInfoVersion.TryGetValue(countryId, out countryInfos))
                        {
                            countryInfos = new List<CountryInfoBase>();
                            CountryInfoVersion.Add(countryId, countryInfos);
                        }
                        countryInfos.Add(countryInfo);
                    }
                    finally
                    {
                        // The lock is released only if this method took it; the caller releases it
                        // when locked is true.
                        if (!locked)
                        {
                            Lock.ExitWriteLock();
                        }
                    }
                }
                else
                {
                    throw new ApplicationException(Resources.WriteLockError);
                }
            }
        }

        /// <summary>
        ///     Loads a new locale version into memory in the client.
        /// </summary>
        /// <param name="localeId">localeId of locale that changed.</param>
        /// <param name="localInfoXml">XML of locale settings that changed.</param>
        /// <param name="locked">Whether or not this manager has already locked. (True if called from initialization.)</param>
        private static void LocaleVersionChanged(string localeId, string localInfoXml, bool locked)
        {
            using (TraceWriter.StartBlock(typeof(GlobalCultureInfoManager), "LocaleVersionChanged"))
            {
                // Settings are loaded before locking, so parse errors leave the maps untouched.
                var newInfo = new LocaleInfo(localeId);
                // Load Locale XMl into LocaleInfo object
                newInfo.LoadSettings(XDocument.Parse(localInfoXml));

                if (locked || Lock.TryEnterWriteLock(100))
                {
                    try
                    {
                        List<LocaleInfo> localeInfos;
                        // Create Locales if needed
                        if (!LocaleInfoVersion.TryGetValue(localeId, out localeInfos))
                        {
                            localeInfos = new List<LocaleInfo>();
                            LocaleInfoVersion.Add(localeId, localeInfos);
                        }
                        // add the new locale info to locale version.
                        localeInfos.Add(newInfo);

                        //update the pollution maps.
                        if (!LocaleIdToLocaleName.ContainsKey(localeId))
                        {
                            LocaleIdToLocaleName.Add(localeId, newInfo.LocaleName);
                        }

                        if (!LocaleNameToLocaleId.ContainsKey(newInfo.LocaleName))
                        {
                            LocaleNameToLocaleId.Add(newInfo.LocaleName, localeId);
                        }
                    }
                    finally
                    {
                        if (!locked)
                        {
                            Lock.ExitWriteLock();
                        }
                    }
                }
                else
                {
                    throw new ApplicationException(Resources.WriteLockError);
                }
            }
        }

        /// <summary>
        ///     Returns CountryInfo by Country ID from current CountryInfo versions.
        /// </summary>
        /// <param name="countryId">Country ID for country that we want to get.</param>
        /// <returns>CountryInfo by Country ID from current CountryInfo versions or session's CountryInfo if corresponding ID reveals that CultureInfoManager.CountryInfo value was taken from system default (C0).</returns>
        private static CountryInfoBase GetCountryInfoBase(string countryId)
        {
            // If we get country id 1 we need to retrieve CountryInfo for session
            // We can not retrieve it by using CountryId
            if (countryId == "1")
            {
                return GetSessionCountryInfo();
            }

            // Get country from versions
            Lock.EnterReadLock();

            try
            {
                List<CountryInfoBase> countryInfos;
                if (CountryInfoVersion.TryGetValue(countryId, out countryInfos))
                {
                    // Other countries always return their newest version.
                    return countryInfos[countryInfos.Count - 1];
                }
            }
            finally
            {
                Lock.ExitReadLock();
            }

            //load and cache it if it wasn't found.
            var countryInfo = new CountryInfoBase(countryId,
                                                   XDocument.Parse(s_i18nProvider.LoadCountryInfo(countryId)));
            if (Lock.TryEnterWriteLock(100))
            {
                try
                {
                    //try to read record again, something might have changed.
                    List<CountryInfoBase> countryInfos;
                    // Checked again under the write lock: if another thread cached it meanwhile,
                    // that entry wins and this load is discarded.
                    if (CountryInfoVersion.TryGetValue(countryId, out countryInfos))
                    {
                        return countryInfos[countryInfos.Count - 1];
                    }

                    //nope didn't change, just add to map.
                    countryInfos = new List<CountryInfoBase>(new[] { countryInfo });
                    CountryInfoVersion.Add(countryId, countryInfos);
                    return countryInfo;
                }
                finally
                {
                    Lock.ExitWriteLock();
                }
            }
            else
            {
                throw new ApplicationException(Resources.WriteLockError);
            }
        }

        /// <summary>
        ///     Initialization data that is returned to client from internationalization provider.
        /// </summary>
        public class InitializationData
        {
            /// <summary>
            ///     Constructs Initializationdata
            /// </summary>
            public InitializationData()
            {
                LocaleInfo = new Dictionary<string, string>();
            }

            /// <summary>
            ///     Contains country info XML string.
            /// </summary>
            public string CountryInfo { get; set; }

            /// <summary>
            ///     Key is locale ID and value is locale info XML string.
            /// </summary>
            public Dictionary<string, string> LocaleInfo { get; private set; }
        }
    }
}
