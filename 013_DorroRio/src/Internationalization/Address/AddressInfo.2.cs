#region Using Statements

using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DorroRio.Diagnostics;
using DorroRio.Properties;
using System.Xml.XPath;

#endregion

namespace DorroRio.Internationalization.Address
{
    /// <summary>
    /// Obtains settings and other information for addresses.
    /// </summary>
    public sealed class AddressInfo : AddressInfoBase
    {
        #region AddressInfo Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="AddressInfo"/> class.
        /// </summary>
        internal AddressInfo(string countryId, XDocument xmlCountrySettingsDoc)
            : base(countryId, xmlCountrySettingsDoc)
        {
            // Load the Country codes for International Addresses
            this.LoadInternationalAddressCountryIndexes(xmlCountrySettingsDoc);

            // Load Default Behavior (DEFT_BEHAV)
            this.LoadInternationalAddressDefaultCountry(xmlCountrySettingsDoc);

            // Load Address Search configuration, must occur after Global address configuration load
            this.LoadAddressSearchConfig(xmlCountrySettingsDoc);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// These maps are null when the document has no group 9000, so callers must check before
        /// using them.
        /// </summary>
        internal Dictionary<string, string> CountryIDFromAddressCountry { get; private set; }
        internal Dictionary<string, string> AddressCountryFromCountryID { get; private set; }
        /// <summary>
        /// The key is customer country and source locale joined by '^', for example "US^en" for
        /// country "US" and locale "en".
        /// </summary>
        internal Dictionary<string, string> LocaleIDFromAddressCountry { get; private set; }
        public string DefaultAddressCountryID { get; private set; }

        /// <summary>
        /// Gets a value indicating whether [address search enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [address search enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool AddressSearchEnabled { get; private set; }
        #endregion

        #region Internal Setup Methods

        /// <summary>
        /// Loads the International Address Country XML into a dictionary collection
        /// </summary>
        /// <param name="xmlCountrySettingsDoc"></param>
        private void LoadInternationalAddressCountryIndexes(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(AddressInfo)))
            {
                // The section is optional. If it is missing, all three dictionaries stay null.
                var countryNodes = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='9000']");
                if (countryNodes != null)
                {
                    this.AddressCountryFromCountryID = new Dictionary<string, string>();
                    this.CountryIDFromAddressCountry = new Dictionary<string, string>();
                    this.LocaleIDFromAddressCountry = new Dictionary<string, string>();

                    // Go through the countries defined in the INI file
                    foreach (var repeatingGroup in countryNodes.Elements())
                    {
                        string customerCountry = null;
                        string countryId = null;
                        string sourceLocale = null;
                        string localeId = null;
                        foreach (var countryElement in repeatingGroup.Elements())
                        {
                            var nextValue = countryElement.Attribute("value").Value;
                            if (!string.IsNullOrEmpty(nextValue))
                            {
                                switch (countryElement.Name.LocalName)
                                {
                                    case "CUST_COUNTRY":
                                        customerCountry = nextValue;
                                        break;

                                    case "COUNTRY_ID":
                                        countryId = nextValue;
                                        break;

                                    case "SRC_LOCALE":
                                        sourceLocale = nextValue;
                                        break;

                                    case "TARGET_LOC":
                                        localeId = nextValue;
                                        break;
                                    default: 
                                        break;
                                }
                            }
                        }
                        // Entries without both a customer country and a country ID are skipped
                        // entirely, including their locale data.
                        if (!string.IsNullOrEmpty(customerCountry) && !string.IsNullOrEmpty(countryId))
                        {
                            // The first entry wins for each key. Later duplicates are ignored
                            // instead of throwing.
                            if (!this.AddressCountryFromCountryID.ContainsKey(countryId))
                            {
                                this.AddressCountryFromCountryID.Add(countryId, customerCountry);  // Should only occur once, the first time, per countryID
                            }
                            if (!this.CountryIDFromAddressCountry.ContainsKey(customerCountry))
                            {
                                this.CountryIDFromAddressCountry.Add(customerCountry, countryId);  // Should only occur once, the first time, per customerCountry
                            }

                            // Locale mappings also need both locales. The first one for a key
                            // wins.
                            if (!string.IsNullOrEmpty(sourceLocale) && !string.IsNullOrEmpty(localeId))
                            {
                                var tempKey = customerCountry + "^" + sourceLocale;
                                if (!this.LocaleIDFromAddressCountry.ContainsKey(tempKey))
                                {
                                    this.LocaleIDFromAddressCountry.Add(tempKey, localeId); // Entries for each unique key
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load the Default Address Behavior from the INI
        /// </summary>
        /// <param name="xmlCountrySettingsDoc"></param>
        private void LoadInternationalAddressDefaultCountry(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(AddressInfo)))
            {
                var addressDefaultingBehavior = xmlCountrySettingsDoc.XPathSelectElement("//DEFT_BEHAV");
                if (addressDefaultingBehavior != null)
                {
                    int defaultValue;
                    // A present but non-numeric value is treated as a setup error, while a missing
                    // element silently gives "1".
                    if (!int.TryParse(addressDefaultingBehavior.Attribute("value").Value, out defaultValue))
                    {
                        var ex = new System.ApplicationException(Resources.InvalidDefaultBhvr);
                        ex.Data["ExceptionReason"] = "16046";
                        throw ex;
                    }

                    // Unique Customer = 0
                    // Default Country = 1
                    if (defaultValue == 0)
                    {
                        // Any value other than 0 selects "99999", not only 1.
                        this.DefaultAddressCountryID = "1"; // Special Case for "UNIQUE CUSTOMER"
                    }
                    else
                    {
                        this.DefaultAddressCountryID = "99999"; // Specific Default
                    }
                }
                else
                {
                    // Not in INI, same as Unique Customer
                    this.DefaultAddressCountryID = "1";
                }
            }
        }

        /// <summary>
        /// Load the AddressSearchEnabled toggle from the INI.
        /// </summary>
        /// <param name="xmlCountrySettingsDoc"></param>
        private void LoadAddressSearchConfig(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(AddressInfo)))
            {
                var enableAddressSearch = xmlCountrySettingsDoc.XPathSelectElement("//COMP_ADDRESS_SEARCH_ENABLED");
                if (enableAddressSearch != null)
                {
                    // Only exactly "1" enables search. Any other value, or a missing element,
                    // leaves it off.
                    if (enableAddressSearch.Attribute("value").Value == "1")
                    {
                        this.AddressSearchEnabled = true;
                    }
                }
            }
        }
        #endregion
    }
}
