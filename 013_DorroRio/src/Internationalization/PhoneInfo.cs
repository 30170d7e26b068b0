using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using System.Xml.XPath;
using DorroRio.Diagnostics;
using DorroRio.Extensions;
using DorroRio.Properties;
using static DorroRio.Serialization.DataTank.ChangeTracking;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Represents phone settings for each Area Code.
    /// </summary>
    [Serializable]
    [DataContract]
    [ConfirmTrackingAllChanges]
    public sealed class PhoneAreaCode : BaseImplementation
    {
        private string _areaCode;
        private string _displayFormat;
        private int _minLength;
        private int _maxLength;

        /// <summary>
        /// Creates a new <see cref="PhoneAreaCode"/>
        /// </summary>
        /// <param name="areaCodeXml"></param>
        internal PhoneAreaCode(XElement areaCodeXml)
        {
            // Nodes() is cast to XElement here, so a text or comment node inside an area code
            // element throws InvalidCastException.
            foreach (XElement element in areaCodeXml.Nodes())
            {
                string value = element.Attribute("value").Value;
                // An empty value leaves that property at its default, which is null for strings
                // and 0 for lengths.
                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }

                switch (element.Name.LocalName)
                {
                    case "AREA_CODE":
                        AreaCode = value;
                        break;
                    case "PHONE_FMT":
                        DisplayFormat = value;
                        break;
                    case "PHONE_VALID":
                        {
                            // PHONE_VALID holds "min,max", for example "7,10" gives MinLength 7
                            // and MaxLength 10. A value without a comma throws
                            // IndexOutOfRangeException and non-digits throw FormatException.
                            string[] parts = value.Split(',');
                            MinLength = int.Parse(parts[0]);
                            MaxLength = int.Parse(parts[1]);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Area code.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string AreaCode
        {
            get { return _areaCode; }
            private set
            {
                if (_areaCode != value)
                {
                    _areaCode = value;
                    TankTracking.SetHasChangesForTrustedType("AreaCode");
                }
            }
        }

        /// <summary>
        /// Display format for the area code.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string DisplayFormat
        {
            get { return _displayFormat; }
            private set
            {
                if (_displayFormat != value)
                {
                    _displayFormat = value;
                    TankTracking.SetHasChangesForTrustedType("DisplayFormat");
                }
            }
        }

        /// <summary>
        /// Minimum phone length for the area code.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int MinLength
        {
            get { return _minLength; }
            private set
            {
                if (_minLength != value)
                {
                    _minLength = value;
                    TankTracking.SetHasChangesForTrustedType("MinLength");
                }
            }
        }

        /// <summary>
        /// Maximum phone length for the area code.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int MaxLength
        {
            get { return _maxLength; }
            private set
            {
                if (_maxLength != value)
                {
                    _maxLength = value;
                    TankTracking.SetHasChangesForTrustedType("MaxLength");
                }
            }
        }
    }

    /// <summary>
    /// Represents phone settings for the selected country.
    /// </summary>
    [Serializable]
    [DataContract]
    [ConfirmTrackingAllChanges]
    public sealed class PhoneInfo : PhoneInfoBase
    {
        private const string XmlValue = "value";

        // Contains a list of possible digits that indicates an international phone call.
        private List<string> _intlCallPrefix;

        // Contains formatting per phone number length.
        private Dictionary<int, string> _defaultFormats;

        /// <summary>
        /// The base constructor runs first, so area code lengths seed MinLength/MaxLength before
        /// the default phone formats widen them. LoadPhoneCodeCountryIndex must also run after
        /// CountryId is set by the base, because it compares against it.
        /// </summary>
        internal PhoneInfo(string countryId, XDocument xmlCountrySettingsDoc)
            : base(countryId, xmlCountrySettingsDoc)
        {
            // Parse default display format
            LoadDefaultFormat(xmlCountrySettingsDoc);

            // Parse Country Code related info
            LoadPhoneCodeCountryIndex(xmlCountrySettingsDoc);
        }

        /// <summary>
        /// Create a mock object for unit testing purposes.  This should never be used in the Hyperspace
        /// or Interconnect environment.
        /// </summary>
        /// <returns>PhoneInfo that will have valid values.</returns>
        public static PhoneInfo CreateFakeForUnitTest()
        {
            // Country ID 1 is for US
            return new PhoneInfo(countryId: "1", xmlCountrySettingsDoc: new XDocument());
        }

        /// <summary>
        /// Represents the mapping between country code and ids.
        /// </summary>
        internal static Dictionary<string, string> CountryIdFromCountryCode { get; set; }

        /// <summary>
        /// Delimiter used for extension.
        /// </summary>
        [DataMember]
        public string ExtensionDelimiter
        {
            // The constant properties have empty setters so the data contract serializer can write
            // them back on deserialization without changing the fixed value.
            get { return "x"; }
            set { }
        }

        /// <summary>
        /// Character that represents an international phone number.
        /// </summary>
        [DataMember]
        public string IntlNumberChar
        {
            get { return "+"; }
            set { }
        }

        /// <summary>
        /// Maximum length of an international phone number.
        /// </summary>
        [DataMember]
        public int IntlMaxLength
        {
            get { return 15; }
            set { }
        }

        /// <summary>
        /// Minimum length of an international phone number.
        /// </summary>
        [DataMember]
        public int IntlMinLength
        {
            get { return 6; }
            set { }
        }

        /// <summary>
        /// Maximum extension length
        /// </summary>
        [DataMember]
        public int MaxExtensionLength
        {
            get { return 30; }
            set { }
        }

        /// <summary>
        /// Default format per phone's length.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ManagedChangesProperty("_defaultFormats",
            CopyAndCompareBucketType = CopyAndCompareBucketTypes.DictionaryOfSafeToCopyByValue)]
        public Dictionary<int, string> DefaultFormats
        {
            get { return _defaultFormats; }
            private set
            {
                if (_defaultFormats != value)
                {
                    _defaultFormats = value;
                    TankTracking.SetHasChangesForManagedByCopyAndCompareProperty("DefaultFormats");
                }
            }
        }

        /// <summary>
        /// A collection of strings that represent the where the international call prefix begins and ends.
        /// E.G. From the USA this would be ["011"]
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DataMember(EmitDefaultValue = false)]
        public List<string> IntlCallPrefixes
        {
            get
            {
                // Populate the initial value if necessary.
                if (_intlCallPrefix == null)
                {
                    _intlCallPrefix = new List<string>();
                    string countryCode = this.CountryCode;
                    // Country code "1" uses "011" and every other code uses "00". The list is
                    // built lazily and cached, so a CountryCode learned later does not change it.
                    if (countryCode == "1")
                    {
                        _intlCallPrefix.Add("011");
                    }
                    else
                    {
                        _intlCallPrefix.Add("00");
                    }
                }

                return _intlCallPrefix;
            }
        }

        /// <summary>
        /// Returns the countryId for the supplied country code and phone number.
        /// </summary>
        /// <param name="phoneNumber">Phone number to query.</param>
        /// <param name="countryCode">Represents the country code for the phone number.</param>
        /// <returns>The string that represents the country id</returns>
        internal static string GetCountryIDFromPhoneNumber(ref string phoneNumber, out string countryCode)
        {
            countryCode = null;
            // This throws NullReferenceException rather than the resource message if no country
            // index has been loaded yet, because the dictionary is created only on the first
            // entry.
            if (PhoneInfo.CountryIdFromCountryCode.Count == 0)
            {
                throw new Exception(Properties.Resources.PhoneNumberInfoNotSet);
            }

            // Replace various international call prefixes (e.g. '+' or '011') with '+' in the phone number.  
            // It is then easier to parse the country code.
            foreach (string intCallPrefix in CountryInfo.Current.Phone.IntlCallPrefixes)
            {
                // Only the first matching prefix is stripped, and phoneNumber is rewritten through
                // ref even when no country is found.
                if (phoneNumber.StartsWith(intCallPrefix))
                {
                    phoneNumber = phoneNumber.Substring(intCallPrefix.Length);
                    break;
                }
            }

            // All portable countries except phone country codes have a single digit and all phone country
            // codes have 3 digits.  Attempt to get countryId for country code being 1 and 3 digits.
            int maxIdLength = Math.Min(3, phoneNumber.Length);
            // Shortest match wins. For example, "44207..." tries "4" before "44", so a one-digit
            // key that prefixes a longer code shadows it.
            for (int length = 1; length <= maxIdLength; length++)
            {
                string countryCodeAttempt = phoneNumber.Substring(0, length);
                string countryId;

                if (CountryIdFromCountryCode.TryGetValue(countryCodeAttempt, out countryId))
                {
                    countryCode = countryCodeAttempt;
                    // On success phoneNumber is left holding only the subscriber part after the
                    // country code.
                    phoneNumber = phoneNumber.Substring(length);
                    //return rest of the number
                    return countryId;
                }
            }

            // Could not figure out the countryId.
            return null;
        }

        /// <summary>
        /// Returns the country ata for the supplied country id.
        /// </summary>
        /// <param name="countryId">The id of the country for which we are looking for the country code.</param>
        /// <returns>The country code of the country with the supplied country id.</returns>
        internal static string GetCountryCodeFromCountryId(string countryId)
        {
            KeyValuePair<string, string> keyValuePair =
                CountryIdFromCountryCode.FirstOrDefault(kvp => kvp.Value == countryId);

            // When no entry has this id, FirstOrDefault returns the default pair and the method
            // gives string.Empty. A real pair never has a null key, so it cannot be mistaken for
            // the default.
            return keyValuePair.Equals(default(KeyValuePair<string, string>)) ?
                string.Empty :
                keyValuePair.Key;
        }

        private void LoadDefaultFormat(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(PhoneInfoBase), "LoadDefaultFormat"))
            {
                // DEF_PHONEPAT
                XElement defaultFormatNode = xmlCountrySettingsDoc.XPathSelectElement("//DEF_PHONEPAT");
                // it's possible that pulling 'DEF_PHONEPATTERN' failed due to old servers so in that case do not throw because it's not required.
                if (defaultFormatNode == null)
                {
                    return;
                }

                foreach (XElement lineNode in defaultFormatNode.Elements())
                {
                    if (!lineNode.Name.LocalName.Equals("line"))
                    {
                        continue;
                    }

                    string defaultFormat = lineNode.Attribute(XmlValue).Value;
                    if (string.IsNullOrEmpty(defaultFormat))
                    {
                        continue;
                    }

                    // The dictionary key is the length with punctuation removed. For example,
                    // "(999) 999-9999" keys 10, assuming RemovePunctuation drops the brackets,
                    // space and dash.
                    string defaultFormatNoPunctuation = defaultFormat.RemovePunctuation();
                    if (string.IsNullOrEmpty(defaultFormatNoPunctuation))
                    {
                        continue;
                    }

                    if (DefaultFormats == null)
                    {
                        DefaultFormats = new Dictionary<int, string>();
                    }

                    int phoneLength = defaultFormatNoPunctuation.Length;
                    // Add throws ArgumentException when two lines reduce to the same length.
                    DefaultFormats.Add(phoneLength, defaultFormat);
                    // Each default format widens the overall phone length range by its exact
                    // length.
                    UpdateMinMaxLengths(phoneLength, phoneLength);
                }
            }
        }

        private void LoadPhoneCodeCountryIndex(XDocument xmlCountrySettingsDoc)
        {
            // Load the Related record for countries.
            using (TraceWriter.StartBlock(typeof(PhoneInfo), "LoadPhoneCodeCountryIndex"))
            {
                // Should always exist.
                XElement relatedGroupNode = xmlCountrySettingsDoc.XPathSelectElement("//RECORD_INDEX[@value='6060']");

                if (relatedGroupNode != null)
                {
                    foreach (XElement countryGroupNode in relatedGroupNode.Elements())
                    {
                        string countryCode = countryGroupNode.Attribute(XmlValue).Value;

                        if (!string.IsNullOrEmpty(countryCode))
                        {
                            int code;
                            // The code must be numeric, but it is stored as the original string.
                            // For example, "044" stays "044" and will not match a number whose
                            // code is read as "44".
                            if (!int.TryParse(countryCode, out code))
                            {
                                ApplicationException ex = new ApplicationException(Resources.InvalidCountryCode);
                                ex.Data["ExceptionReason"] = "16016";
                                throw ex;
                            }

                            foreach (XElement countryNode in countryGroupNode.Elements())
                            {
                                string countryId = countryNode.Attribute(XmlValue).Value;

                                if (!string.IsNullOrEmpty(countryId))
                                {
                                    if (CountryIdFromCountryCode == null)
                                    {
                                        CountryIdFromCountryCode = new Dictionary<string, string>();
                                    }

                                    // Duplicate codes keep the first id. The CountryCode
                                    // assignment below happens only when this instance adds the
                                    // entry, so a code already added by an earlier instance leaves
                                    // CountryCode to the lazy reverse lookup.
                                    if (!CountryIdFromCountryCode.ContainsKey(countryCode))
                                    {
                                        CountryIdFromCountryCode.Add(countryCode, countryId);

                                        // Ensures that the country has the country code.  This is necessary 
                                        // for US domestic calls using complex DI identifiers.
                                        if (countryId == this.CountryId)
                                        {
                                            // CountryCode is set eagerly here rather than through
                                            // the lazy getter, so it holds even when the reverse
                                            // lookup would find a different code for this id.
                                            this.CountryCode = countryCode;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
