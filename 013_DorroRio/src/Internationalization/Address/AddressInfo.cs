/*
 * Builds one country's address settings from the country settings XML document, after the base
 * class has read the same document. The constructor runs three loaders in turn. The first fills
 * three lookup dictionaries from related group 9000. The second sets the default address country
 * ID from DEFT_BEHAV. The third turns on address search when COMP_ADDRESS_SEARCH_ENABLED holds 1.
 * Each loader writes only its own properties and is wrapped in a trace block named after the
 * method.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using DorroRio.Attributes;
using DorroRio.Diagnostics;
using DorroRio.Properties;

namespace DorroRio.Internationalization.Address
{
    public sealed class AddressInfo : AddressInfoBase
    {
        /// <summary>
        /// Maps a CUST_COUNTRY value to its COUNTRY_ID. Like the next two maps, it stays null when
        /// group 9000 is absent.
        /// </summary>
        internal Dictionary<string, string> CountryIDFromAddressCountry { get; private set; }
        internal Dictionary<string, string> AddressCountryFromCountryID { get; private set; }
        /// <summary>
        /// Keys are the address country and the source locale joined by '^', and values are
        /// TARGET_LOC. For example, CUST_COUNTRY "AB" with SRC_LOCALE "C" gives key "AB^C", and
        /// with no source locale gives "AB^".
        /// </summary>
        internal Dictionary<string, string> LocaleIDFromAddressCountry { get; private set; }
        /// <summary>
        /// Always "1" or "99999" once the constructor finishes.
        /// </summary>
        public string DefaultAddressCountryID { get; private set; }
        /// <summary>
        /// Stays false unless the flag element's value is exactly "1".
        /// </summary>
        public bool AddressSearchEnabled { get; private set; }

        internal AddressInfo(string countryId, XDocument xmlCountrySettingsDoc) : base(countryId, xmlCountrySettingsDoc)
        {
            this.LoadInternationalAddressCountryIndexes(xmlCountrySettingsDoc);
            this.LoadInternationalAddressDefaultCountry(xmlCountrySettingsDoc);
            this.LoadAddressSearchConfig(xmlCountrySettingsDoc);
        }

        private void LoadInternationalAddressCountryIndexes(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(this.GetType(), "LoadInternationalAddressCountryIndexes"))
            {
                // The '//' path searches the whole document, and only the first matching group is
                // used.
                XElement element = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='9000']");
                if (element != null)
                {
                    // The dictionaries are created only inside this branch, so without group 9000
                    // callers see null rather than empty maps.
                    this.AddressCountryFromCountryID = new Dictionary<string, string>();
                    this.CountryIDFromAddressCountry = new Dictionary<string, string>();
                    this.LocaleIDFromAddressCountry = new Dictionary<string, string>();

                    foreach (XElement fieldElement in element.Elements())
                    {
                        // These are reset for every field element, so a value from one entry
                        // cannot carry over into the next.
                        string addressCountryAttr = null;
                        string countryIdAttr = null;
                        string sourceLocAttr = null;
                        string targetLocAttr = null;
                        foreach(XElement subelement in fieldElement.Elements())
                        {
                            string attribute = subelement.Attribute("value").Value;

                            if(!string.IsNullOrEmpty(attribute))
                            {
                                switch(subelement.Name.LocalName)
                                {
                                    case "CUST_COUNTRY":
                                        addressCountryAttr = attribute;
                                        break;
                                    case "COUNTRY_ID":
                                        countryIdAttr = attribute;
                                        break;
                                    case "SRC_LOCALE":
                                        sourceLocAttr = attribute;
                                        break;
                                    case "TARGET_LOC":
                                        targetLocAttr = attribute;
                                        break;
                                }
                            }
                        }

                        // An entry missing either country is dropped whole, including any locale
                        // mapping it carries.
                        if(!string.IsNullOrEmpty(addressCountryAttr) && !string.IsNullOrEmpty(countryIdAttr))
                        {
                            // For duplicates the first entry wins and later ones are ignored,
                            // which avoids the ArgumentException that Add would throw. The same
                            // holds for the other two maps.
                            if(!this.AddressCountryFromCountryID.ContainsKey(countryIdAttr))
                                this.AddressCountryFromCountryID.Add(countryIdAttr, addressCountryAttr);

                            if(!this.CountryIDFromAddressCountry.ContainsKey(addressCountryAttr))
                                this.CountryIDFromAddressCountry.Add(addressCountryAttr, countryIdAttr);

                            if(!string.IsNullOrEmpty(targetLocAttr))
                            {
                                // An entry without TARGET_LOC adds nothing to the locale map.
                                string key = addressCountryAttr + "^" + (string.IsNullOrEmpty(sourceLocAttr) ? "" : sourceLocAttr);
                                if(!this.LocaleIDFromAddressCountry.ContainsKey(key))
                                    this.LocaleIDFromAddressCountry.Add(key, targetLocAttr);
                            }
                        }
                    }
                }
            }
        }

        private void LoadInternationalAddressDefaultCountry(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(this.GetType(), "LoadInternationalAddressDefaultCountry"))
            {
                XElement element = xmlCountrySettingsDoc.XPathSelectElement("//DEFT_BEHAV");
                // When DEFT_BEHAV is absent, the default is "1", the same result as a value of 0.
                if (element != null)
                {
                    int value;
                    // Value 0 maps to "1", and any other integer, such as 2 or -1, maps to
                    // "99999". Non-numeric text raises an ApplicationException carrying reason
                    // "16046" in its Data.
                    if (!int.TryParse(element.Attribute("value").Value, out value))
                    {
                        ApplicationException appException = new ApplicationException(Resources.InvalidDefaultBhvr);
                        appException.Data["ExceptionReason"] = "16046";
                        throw appException;
                    }
                    else
                        DefaultAddressCountryID = (value == 0) ? "1" : "99999";
                }
                else
                    this.DefaultAddressCountryID = "1";
            }
        }

        private void LoadAddressSearchConfig(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(this.GetType(), "LoadAddressSearchConfig"))
            {
                XElement element = xmlCountrySettingsDoc.XPathSelectElement("//COMP_ADDRESS_SEARCH_ENABLED");
                // The && stops before the attribute is read when the element is missing. Values
                // such as "01" or "true" leave search disabled.
                if (element != null && element.Attribute("value").Value == "1")
                {
                    AddressSearchEnabled = true;
                }
            }
        }
    }
}
