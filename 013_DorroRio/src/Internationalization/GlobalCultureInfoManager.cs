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
    /// Static class for accessing culture information of the session and for
    ///  managing the C# globalization culture.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class GlobalCultureInfoManager
    {
        #region Initialization data

        // Sorted dictionary key: country ID.
        // The list contains the country info items with the same ID in ascending version order.
        private static readonly Dictionary<string, List<CountryInfoBase>> CountryInfoVersion = new Dictionary<string, List<CountryInfoBase>>();

        // Sorted dictionary key: local ID.
        // The list contains the country info items with the same ID in ascending version order.
        private static readonly Dictionary<string, List<LocaleInfo>> LocaleInfoVersion = new Dictionary<string, List<LocaleInfo>>();

        // Sorted dictionary key: locale ID. Value: locale name without locale ID
        private static readonly Dictionary<string, string> LocaleIdToLocaleName = new Dictionary<string, string>();
        // Sorted dictionary key: locale name without locale ID. Value:  locale ID
        private static readonly Dictionary<string, string> LocaleNameToLocaleId = new Dictionary<string, string>();

        private static readonly ReaderWriterLockSlim Lock = new ReaderWriterLockSlim();

        private static IInternationalizationProviderBase s_i18nProvider;
        private static Exception s_initializationException;

        private static string s_loadingLocaleXML;
        private static string s_loadingCountryXML;

        #endregion

        #region Public initialization methods
        /// <summary>
        /// Parameter passed from internationalization data provider implementation to internationalization 
        /// culture info manager initialization
        /// </summary>
        public class InitializationData
        {
            /// <summary>
            /// Serialized country info
            /// </summary>
            public string CountryInfo { get; set; }

            /// <summary>
            /// Serialized dictionary of locale infos with locale id as keys and data as values
            /// </summary>
            public Dictionary<string, string> LocaleInfo { get; private set; }
            /// <summary>
            /// Ctor
            /// </summary>
            public InitializationData()
            {
                LocaleInfo = new Dictionary<string, string>();
            }
        }


        /// <summary>
        /// Initializes the GlobalCultureInfoManager. 
        /// </summary>
        /// <remarks>Should only be used for testing or when there is an advanced application with language settings independent from sessions.
        /// This method will call <see cref="IInternationalizationProvider.Initialize"/> to retrieve all locales and all countries.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void Initialize(IInternationalizationProviderBase internationalizationProvider)
        {
            using (TraceWriter.StartBlock(typeof (GlobalCultureInfoManager), "Initialize"))
            {
                try
                {
                    if (internationalizationProvider == null)
                    {
                        throw new ArgumentNullException("internationalizationProvider");
                    }

                    // The write lock waits at most 100 ms; on timeout initialization fails with an
                    // ApplicationException instead of blocking.
                    if (Lock.TryEnterWriteLock(100))
                    {
                        try
                        {
                            // IntializeInternal reads the provider from this field, so it must be
                            // assigned before the load starts.
                            s_i18nProvider = internationalizationProvider;

                            try
                            {
                                // The first attempt asks for record XML. On failure the whole load
                                // is repeated with LoadDirectXML set, and only the second failure
                                // reaches callers.
                                IntializeInternal(loadDirectXML: false);
                            }
                            catch (Exception e)
                            {
                                try
                                {
                                    CreateLoadFailedWarning("Failed initial internationalization loading from E2X record XML.", e);
                                    IntializeInternal(loadDirectXML: true);
                                }
                                catch (Exception e2)
                                {
                                    CreateLoadFailedWarning("Failed second internationalization loading from generated XML.", e2);
                                    // Rethrows the second failure (e2); the first one is only
                                    // written to the trace.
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
                catch (Exception e)
                {
                    // Any failure is kept here, including a null provider or a lock timeout, and
                    // InitializeSession refuses every session while it is set.
                    s_initializationException = e;
                    throw;
                }
            }
        }

        /// <summary>
        /// Writes the error to the trace and raises a warning alert. The document fields are set
        /// only while a document is being parsed and are cleared after success, so a non-empty
        /// value is the document whose parse failed.
        /// </summary>
        private static void CreateLoadFailedWarning(string title, Exception exception)
        {
            StringBuilder b = new StringBuilder(title);
            b.AppendLine();
            b.AppendLine("Exception: ");
            b.AppendLine(exception.ToString());
            b.AppendLine();

            if (!String.IsNullOrEmpty(s_loadingLocaleXML))
            {
                b.AppendLine("Failed locale XML: ");
                b.AppendLine(s_loadingLocaleXML);
                // Cleared so a later warning does not report the same document again.
                s_loadingLocaleXML = null;
            }

            if (!String.IsNullOrEmpty(s_loadingCountryXML))
            {
                b.AppendLine("Failed country XML: ");
                b.AppendLine(s_loadingCountryXML);
                s_loadingCountryXML = null;
            }

            TraceWriter.WriteError(b.ToString());
            TraceWriter.TriggerAlert(AlertType.Warning);
        }


        /// <summary>
        /// Called while the write lock is held. It passes locked = true down, because the default
        /// ReaderWriterLockSlim does not allow recursion and re-entering the write lock would
        /// throw.
        /// </summary>
        private static void IntializeInternal(bool loadDirectXML)
        {
            //Initialize collection of all countries and all locales
            CountryInfoVersion.Clear();
            // Clearing first lets the retry start empty, so data from a failed first attempt is
            // not kept as an older version.
            LocaleInfoVersion.Clear();
            LocaleIdToLocaleName.Clear();
            LocaleNameToLocaleId.Clear();

            IInternationalizationProvider2 newProvider = s_i18nProvider as IInternationalizationProvider2;
            // Only IInternationalizationProvider2 receives the LoadDirectXML flag. Other providers
            // get the same Initialize call on both attempts, and a provider implementing neither
            // interface fails the cast.
            InitializationData initializeData = newProvider == null ? ((IInternationalizationProvider)s_i18nProvider).Initialize() : newProvider.Initialize(new InternationalizationProviderArgs { LoadDirectXML = loadDirectXML });

            // With no locales, no session could resolve its locale, so this is a setup error.
            if (initializeData.LocaleInfo.Count == 0)
            {
                throw new InvalidSetupException(Resources.GlobalCultureInfoManager_NoSupportedLocales);
            }

            foreach (KeyValuePair<string, string> locale in initializeData.LocaleInfo)
            {
                s_loadingLocaleXML = locale.Value;
                LocaleVersionChanged(locale.Key, locale.Value, true);
                // Reset only after a successful parse; if LocaleVersionChanged throws, the XML
                // stays set for CreateLoadFailedWarning.
                s_loadingLocaleXML = null;
            }

            if (string.IsNullOrEmpty(initializeData.CountryInfo))
            {
                throw new InvalidSetupException(Resources.GlobalCultureInfoManager_CountryInfoNotAvailable);
            }

            s_loadingCountryXML = initializeData.CountryInfo;
            // The loaded country is always stored under ID "1", the key the session methods read.
            CountryVersionChanged("1", initializeData.CountryInfo, true);
            s_loadingCountryXML = null;
        }


        /// <summary>
        /// Takes no lock and leaves s_initializationException as it is. After this IsInitialized
        /// returns false.
        /// </summary>
        internal static void ResetAfterInitialization()
        {
            CountryInfoVersion.Clear();
            LocaleInfoVersion.Clear();
            LocaleIdToLocaleName.Clear();
            LocaleNameToLocaleId.Clear();
            s_i18nProvider = null;
        }

        /// <summary>
        /// Returns true if <see cref="GlobalCultureInfoManager"/> is initialized.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool IsInitialized()
        {
            return (s_i18nProvider != null);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Exception InitializationException
        {
            get { return s_initializationException; }
        }

        #endregion

        #region Public Session Methods (locale specific)

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void InitializeSession()
        {
            // A failed Initialize blocks all sessions, not only the first one.
            if (s_initializationException != null)
            {
                throw new InvalidSetupException("Initialization of GlobalCultureInfoManager has failed. No sessions allowed.", s_initializationException);
            }

            // Set the version used in the session to the most recent one available in the database.
            Lock.EnterReadLock();
            try
            {
                List<CountryInfoBase> countryVersions = CountryInfoVersion["1"];
                // The session stores an index, not the object. Lists are only appended to, so a
                // later version leaves an existing session on the version it started with. For
                // example, three versions give index 2.
                s_i18nProvider.CountryVersion = countryVersions.Count - 1;
            }
            finally
            {
                Lock.ExitReadLock();
            }

            // Let the implementation of the session set the locale
            s_i18nProvider.LookUpAndSetLocale(); // Initialize

            string locale = s_i18nProvider.Locale;

            Lock.EnterReadLock();
            try
            {
                // Throws InvalidSetupException if the session locale is not among the loaded
                // locales.
                string localeId = GetLocaleIdFromLocaleName(locale);
                List<LocaleInfo> localeVersions = LocaleInfoVersion[localeId];
                s_i18nProvider.LocaleVersion = localeVersions.Count - 1;
            }
            finally
            {
                Lock.ExitReadLock();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CountryInfo GetSessionCountryInfo()
        {
            Lock.EnterReadLock();

            try
            {
                List<CountryInfoBase> countryVersions = CountryInfoVersion["1"];
                // Uses the version index fixed by InitializeSession, not the newest version.
                return (CountryInfo) countryVersions[s_i18nProvider.CountryVersion];
            }
            finally
            {
                Lock.ExitReadLock();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo GetSessionCultureInfo()
        {
            if (s_i18nProvider == null)
            {
                // Without a provider the thread culture is returned, so this works before
                // Initialize.
                return CultureInfo.CurrentCulture; // This is needed for some tests. Session locale will be en-US.
            }
            string locale = s_i18nProvider.Locale;
            CountryInfo countryInfo = GetSessionCountryInfo();
            return countryInfo.GetCultureInfo(locale);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static LocaleInfo GetSessionLocaleInfo()
        {
            string locale = s_i18nProvider.Locale;

            Lock.EnterReadLock();
            try
            {
                List<LocaleInfo> localeVersions = LocaleInfoVersion[GetLocaleIdFromLocaleName(locale)];
                return localeVersions[s_i18nProvider.LocaleVersion];
            }
            finally
            {
                Lock.ExitReadLock();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static string GetCurrentLocale()
        {
            return s_i18nProvider.Locale;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static DateTime GetCurrentTime()
        {
            return s_i18nProvider.GetCurrentTime();
        }
        #endregion

        /// <summary>
        /// Overload for callers that do not need to know whether a fallback was used.
        /// </summary>
        public static CountryInfoBase CountryInfoFromAddressCountry(string addressCountry)
        {
            bool isDefault;
            return CountryInfoFromAddressCountry(addressCountry, out isDefault);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CountryInfoBase CountryInfoFromAddressCountry(string addressCountry, out bool isDefault)
        {
            isDefault = false;

            if (addressCountry == null)
            {
                addressCountry = String.Empty;
            }

            CountryInfo sessionCountryInfo = CountryInfo.Current;
            AddressInfo addressInfo = sessionCountryInfo.Address;

            //If the given country is empty or if the given address country is the session country then
            //return the session country ID
            if ((String.IsNullOrEmpty(addressCountry)) || (CountryInfo.GetAddressCountry("1") == addressCountry))
            {
                return sessionCountryInfo;
            }

            // Given address country is a key, get the corresponding country ID value
            Dictionary<string, string> countryIDFromAddressCountry = addressInfo.CountryIDFromAddressCountry;
            string countryID;
            if (countryIDFromAddressCountry != null && countryIDFromAddressCountry.TryGetValue(addressCountry, out countryID))
            {
                // A mapped ID of "1" returns the session's version of the session country, not its
                // newest one.
                return GetCountryInfoBase(countryID);
            }
            else
            {
                // Otherwise try the default address country defined for the session country, or if no such value, the country name
                if (!String.IsNullOrEmpty(addressInfo.DefaultAddressCountryID))
                {
                    isDefault = true;
                    return GetCountryInfoBase(addressInfo.DefaultAddressCountryID);
                }

                if (String.IsNullOrEmpty(addressInfo.AddressCountry))
                {
                    isDefault = true;
                    return sessionCountryInfo;
                }
            }

            // Return null if not found
            return null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static LocaleInfo LocaleInfoFromAddressCountry(string addressCountry)
        {
            // If address country is empty, return the session locale which is based on customer and session language.
            if (String.IsNullOrEmpty(addressCountry))
            {
                return GetSessionLocaleInfo();
            }

            // Locale information is first retrieved from from customer address country and language.
            // If this cannot be done, the locale uses the customer address country information.
            // The country information is first retrieved from the session.
            CountryInfo countryInfo = CountryInfo.Current;

            AddressInfo addressInfo = countryInfo.Address;
            // Keys are the address country and the session locale ID joined by "^". Address
            // country "A" and locale "B" try "A^B", then "A^".
            if (addressInfo.LocaleIDFromAddressCountry != null && addressInfo.LocaleIDFromAddressCountry.Count > 0)
            {
                string language = LocaleInfo.Current.LocaleId;

                // First try to get the locale for customer address country and language
                string localeId;
                if (!string.IsNullOrEmpty(language))
                {
                    if (addressInfo.LocaleIDFromAddressCountry.TryGetValue(addressCountry + "^" + language, out localeId))
                    {
                        LocaleInfo localeFromCountryCustomerAndSessionLanguage = GetLocaleInfo(localeId);
                        // A locale ID that the provider does not know gives null here and falls
                        // through to the next lookup.
                        if (localeFromCountryCustomerAndSessionLanguage != null)
                        {
                            return localeFromCountryCustomerAndSessionLanguage;
                        }
                    }
                }

                // If this did not succeed, try to retrieve locale ID for the customer address country
                if (addressInfo.LocaleIDFromAddressCountry.TryGetValue(addressCountry + "^", out localeId))
                {
                    LocaleInfo localeFromCustomerCountry = GetLocaleInfo(localeId);
                    if (localeFromCustomerCountry != null)
                    {
                        return localeFromCustomerCountry;
                    }
                }
            }

            // Return session locale information if information cannot be retrieved from customer address country and language
            return GetSessionLocaleInfo();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CountryInfoBase CountryInfoFromPhoneNumber(ref string phoneNumber, out string countryCode)
        {
            // countryCode is set by PhoneInfo even when no country is found and null is returned.
            string countryId = PhoneInfo.GetCountryIDFromPhoneNumber(ref phoneNumber, out countryCode);
            if (string.IsNullOrEmpty(countryId))
            {
                return null;
            }
            return GetCountryInfoBase(countryId);
        }

        #region Private Static Methods
        private static string GetLocaleNameFromLocaleId(string localeId)
        {
            string localeName;
            if (!LocaleIdToLocaleName.TryGetValue(localeId, out localeName))
            {
                throw new InvalidSetupException(string.Format(CultureInfo.InvariantCulture, Resources.GlobalCultureInfoManager_UnknownLocaleID, localeId));
            }

            return localeName;
        }

        /// <summary>
        /// The name is upper-cased with the invariant culture before lookup, so a match needs the
        /// stored LocaleName in upper case. For example, "en-us" looks up "EN-US".
        /// </summary>
        private static string GetLocaleIdFromLocaleName(string localeName)
        {
            string localeId;
            if (!LocaleNameToLocaleId.TryGetValue(localeName.ToUpper(CultureInfo.InvariantCulture), out localeId))
            {
                throw new InvalidSetupException(string.Format(CultureInfo.InvariantCulture, Resources.GlobalCultureInfoManager_LocaleNotSupported, localeName));
            }

            return localeId;
        }

        private static void CountryVersionChanged(string countryId, string countryInfoXml, bool locked)
        {
            using (TraceWriter.StartBlock(typeof(GlobalCultureInfoManager), "CountryVersionChanged"))
            {
                // Parsing happens before the lock is taken, so malformed XML throws without
                // holding it.
                CountryInfo countryInfo = new CountryInfo(countryId, XDocument.Parse(countryInfoXml));

                // When locked is true the caller already holds the write lock and is responsible
                // for releasing it.
                if (locked || Lock.TryEnterWriteLock(100))
                {
                    try
                    {
                        List<CountryInfoBase> countryVersions;
                        if (!CountryInfoVersion.TryGetValue(countryId, out countryVersions))
                        {
                            countryVersions = new List<CountryInfoBase>();
                            CountryInfoVersion.Add(countryId, countryVersions);
                        }
                        // Appended, so the last entry is the newest and earlier indexes stay
                        // valid.
                        countryVersions.Add(countryInfo);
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

        private static void LocaleVersionChanged(string localeId, string localInfoXml, bool locked)
        {
            using (TraceWriter.StartBlock(typeof(GlobalCultureInfoManager), "LocaleVersionChanged"))
            {
                LocaleInfo localeInfo = new LocaleInfo(localeId);
                localeInfo.LoadSettings(XDocument.Parse(localInfoXml));

                if (locked || Lock.TryEnterWriteLock(100))
                {
                    try
                    {
                        List<LocaleInfo> localeVersions;
                        if (!LocaleInfoVersion.TryGetValue(localeId, out localeVersions))
                        {
                            localeVersions = new List<LocaleInfo>();
                            LocaleInfoVersion.Add(localeId, localeVersions);
                        }
                        localeVersions.Add(localeInfo);

                        // Only the first ID/name pair is kept. Later versions with the same ID
                        // never change the mapping, and the guards prevent Dictionary.Add from
                        // throwing on duplicates.
                        if (!LocaleIdToLocaleName.ContainsKey(localeId))
                        {
                            LocaleIdToLocaleName.Add(localeId, localeInfo.LocaleName);
                        }

                        if (!LocaleNameToLocaleId.ContainsKey(localeInfo.LocaleName))
                        {
                            LocaleNameToLocaleId.Add(localeInfo.LocaleName, localeId);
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
        /// For any country other than the session country, this returns the newest stored version
        /// and loads it from the provider on first use.
        /// </summary>
        private static CountryInfoBase GetCountryInfoBase(string countryId)
        {
            // The session country follows the session's pinned version instead of the newest one.
            if (countryId == "1")
            {
                return GetSessionCountryInfo();
            }

            // Check whether country is already initialized
            Lock.EnterReadLock();
            try
            {
                List<CountryInfoBase> countryVersions;
                if (CountryInfoVersion.TryGetValue(countryId, out countryVersions))
                {
                    // Return the newest version of the country
                    return countryVersions[countryVersions.Count - 1];
                }
            }
            finally
            {
                Lock.ExitReadLock();
            }

            // Country is not initialized. Initialize it.
            CountryInfoBase countryInfoBase = new CountryInfoBase(countryId, XDocument.Parse(s_i18nProvider.LoadCountryInfo(countryId)));

            // Store country
            if (Lock.TryEnterWriteLock(100))
            {
                try
                {
                    List<CountryInfoBase> countryVersions;
                    // Re-checked under the write lock. If another thread stored the country
                    // meanwhile, its copy wins and this one is dropped, so every caller sees one
                    // instance.
                    if (CountryInfoVersion.TryGetValue(countryId, out countryVersions))
                    {
                        // Return the newest version of the country
                        return countryVersions[countryVersions.Count - 1];
                    }
                    else
                    {
                        countryVersions = new List<CountryInfoBase> {countryInfoBase};
                        CountryInfoVersion.Add(countryId, countryVersions);
                        return countryInfoBase;
                    }
                }
                finally
                {
                    Lock.ExitWriteLock();
                }
            }
            
            // Reached only when the write lock is not acquired within 100 ms.
            throw new ApplicationException(Resources.WriteLockError);
        }

        /// <summary>
        /// If locale id is already initialized, method returns the most recent LocaleInfo for that locale id.
        /// Otherwise, method will call the method IInternationalizationProvider.LoadLocaleInfo with the given ID to see whether it is valid.
        /// If so, the LocaleInfo with the most recent version available in the database is initialized, stored and returned.
        /// Otherwise the method returns null.
        /// </summary>
        /// <param name="localeId">Locale ID.</param>
        /// <returns>Locale info from the most recent sucessful initialization of the locale settings for the locale ID.</returns>
        private static LocaleInfo GetLocaleInfo(string localeId)
        {
            if (String.IsNullOrEmpty(localeId))
            {
                throw new ArgumentNullException("localeId");
            }

            // Check whether locale is already initialized
            Lock.EnterReadLock();
            try
            {
                List<LocaleInfo> localeVersions;
                // A null list marks a locale the provider does not have, and it returns null
                // without asking the provider again.
                if (LocaleInfoVersion.TryGetValue(localeId, out localeVersions))
                {
                    // lock not necessary since item is already initialized. Only need readlock.
                    // This means that neither returns or exceptions have to exits outside the lock.

                    if (localeVersions == null || localeVersions.Count == 0)
                    {
                        return null;
                    }
                    else
                    {
                        return localeVersions[localeVersions.Count - 1];
                    }
                }
            }
            finally
            {
                // The read lock must be released before the write lock is requested;
                // ReaderWriterLockSlim cannot upgrade a read lock and throws if asked to.
                Lock.ExitReadLock();
            }

            if (Lock.TryEnterWriteLock(100))
            {
                try
                {
                    List<LocaleInfo> localeVersions;
                    // Re-checked because another thread may have stored the locale between the two
                    // locks.
                    if (LocaleInfoVersion.TryGetValue(localeId, out localeVersions))
                    {
                        if (localeVersions == null || localeVersions.Count == 0)
                        {
                            return null;
                        }
                        return localeVersions[localeVersions.Count - 1];
                    }

                    // Load locale from DCT. This will also initialize locale.
                    string serializedLocalInfo = s_i18nProvider.LoadLocaleInfo(localeId);

                    // Locale is not in database
                    if (string.IsNullOrEmpty(serializedLocalInfo))
                    {
                        // Save locale info to avoid checking again
                        LocaleInfoVersion.Add(localeId, null);
                        return null;
                    }

                    // Store locale
                    LocaleInfo localeInfo = new LocaleInfo(localeId);
                    // Unlike countries, the locale is loaded while the write lock is held, so a
                    // slow provider blocks readers. A parse failure stores nothing, and the next
                    // call tries again.
                    XDocument localeConfigSettings = XDocument.Parse(serializedLocalInfo);
                    localeInfo.LoadSettings(localeConfigSettings);
                    localeVersions = new List<LocaleInfo> {localeInfo};
                    // Only the version list is filled; the ID/name maps used by session lookups
                    // are not updated here.
                    LocaleInfoVersion.Add(localeId, localeVersions);
                    return localeInfo;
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

        #endregion
    }
}
