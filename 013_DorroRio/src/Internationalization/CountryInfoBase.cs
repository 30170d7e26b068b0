using DorroRio.Internationalization.Address;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Container class for country specific information.
    /// </summary>
    public class CountryInfoBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CountryInfoBase"/> class using values read from a culture settings XML file.
        /// </summary>
        /// <param name="countryId">The country identifier.</param>
        /// <param name="xmlCountrySettingsDoc">An <see cref="System.Xml.Linq.XDocument"/> instance representing an XML-based culture settings file.</param>
        internal CountryInfoBase(string countryId, System.Xml.Linq.XDocument xmlCountrySettingsDoc)
            : this(
                      countryId, 
                      xmlCountrySettingsDoc, 
                      new PhoneInfoBase(countryId, xmlCountrySettingsDoc),
                      new AddressInfoBase(countryId, xmlCountrySettingsDoc))
        {   // this just delegates to the constructor below
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CountryInfoBase"/> class using the supplied phone and address settings.
        /// </summary>
        /// <param name="countryId">The country identifier.</param>
        /// <param name="xmlCountrySettingsDoc">An <see cref="System.Xml.Linq.XDocument"/> instance representing an XML-based culture settings file.</param>
        /// <param name="phoneInfo">The <see cref="PhoneInfoBase"/> implementation.</param>
        /// <param name="addressInfo">The <see cref="AddressInfoBase"/> implementation.</param>
        protected CountryInfoBase(string countryId, System.Xml.Linq.XDocument xmlCountrySettingsDoc, PhoneInfoBase phoneInfo, AddressInfoBase addressInfo)
        {
            this.CountryId = countryId;

            // The XPath descendant search returns the first COUNTRY_NAME element anywhere in the
            // document. With none present, CountryName stays null.
            System.Xml.Linq.XElement element = System.Xml.XPath.Extensions.XPathSelectElement((System.Xml.Linq.XNode)xmlCountrySettingsDoc, "//COUNTRY_NAME");
            // The element is checked for null, but a COUNTRY_NAME with no value attribute still
            // throws NullReferenceException.
            if (element != null)
                this.CountryName = element.Attribute("value").Value;

            // Phone and address settings are stored as given. The internal constructor builds both
            // from the same countryId and document before this body runs.
            this.Phone = phoneInfo;
            this.Address = addressInfo;
        }

        /// <summary>
        /// Gets the country identifier.
        /// </summary>
        public string CountryId { get; internal set; }
        /// <summary>
        /// Gets the name of the country.
        /// </summary>
        public string CountryName { get; internal set; }

        /// <summary>
        /// Gets the country-specific phone settings.
        /// </summary>
        public PhoneInfoBase Phone { get; private set; }

        /// <summary>
        /// Gets the country-specific address settings.
        /// </summary>
        public AddressInfoBase Address { get; internal set; }
    }
}
