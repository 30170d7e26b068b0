/*
 * Reads a country's phone settings from an XDocument when the object is built. The constructor
 * first takes the scalar settings: the long-distance-prefix flag, the prefix itself, the area code
 * length bounds and the DI flag. It then loads the length-keyed default area code formats and then
 * the per-area-code entries, each built as a PhoneAreaCode. Each loader feeds UpdateMinMaxLengths,
 * so MinLength and MaxLength end up as a running range over every format seen, and PhoneInfo keeps
 * widening that range after this constructor returns. Each setter reports to TankTracking only
 * when the value actually changes. CountryCode is looked up lazily from PhoneInfo's static
 * code-to-id map.
 */
using System;
using System.Collections.Generic;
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
    [Serializable]
    [DataContract]
    [ConfirmTrackingAllChanges]
    public class PhoneInfoBase : BaseImplementation
    {
        /// <summary>
        /// Name of the attribute that holds the setting's value on every element this class reads.
        /// </summary>
        private const string XmlValue = "value";

        private string _countryCode;
        private string _countryId;
        private string _longDistancePrefix;
        private bool _formatContainsDIIdentifier;
        private bool _formatContainsLongDistancePrefix;
        private int _minAreaCodeLength;
        private int _maxAreaCodeLength;
        /// <summary>
        /// Null means no length has been recorded yet, and UpdateMinMaxLengths relies on that to
        /// take the first pair as is instead of comparing against zero.
        /// </summary>
        private int? _minLength;
        private int? _maxLength;

        // Contains formatting per area code's length.
        private Dictionary<int, string> _areaCodeDefaultFormats;

        // Contains formatting per specific area code.
        //REsponsible for holding paired down phone object
        private Dictionary<string, PhoneAreaCode> _areaCodeSpecificFormats;

        /// <summary>
        /// The order matters: IGNORE_LDC must be read before LoadAreaCodeFormats, which checks
        /// FormatContainsDIIdentifier. Both loaders write into the same MinLength/MaxLength range.
        /// </summary>
        internal PhoneInfoBase(string countryId, XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(PhoneInfoBase), "PhoneInfoBase"))
            {
                CountryId = countryId;

                // PH_AC_INC
                XElement lengthByteSwitchNode = xmlCountrySettingsDoc.XPathSelectElement("//PH_AC_INC_L");
                // The flag is true only for the exact text "1". A missing node gives an empty
                // string and a missing attribute casts to null, so both leave it false.
                string formatIncludesLongDistancePrefix = lengthByteSwitchNode != null ?
                    (string) lengthByteSwitchNode.Attribute(XmlValue) : string.Empty;
                this.FormatContainsLongDistancePrefix = formatIncludesLongDistancePrefix == "1";

                // Parse Long Distance Prefix.
                XElement longDistancePrefixNode = xmlCountrySettingsDoc.XPathSelectElement("//PHONE_LONG");
                if (longDistancePrefixNode != null)
                {
                    LongDistancePrefix = longDistancePrefixNode.Attribute(XmlValue).Value.ToString();
                }

                // PH_MIN_LEN
                XElement minLengthNode = xmlCountrySettingsDoc.XPathSelectElement("//PH_MIN_LEN");
                if (minLengthNode != null)
                {
                    int minLength = 0;
                    // A value that is not an integer throws ApplicationException tagged with
                    // reason "16010". A missing node leaves MinAreaCodeLength at its default of 0.
                    if (!int.TryParse(minLengthNode.Attribute(XmlValue).Value, out minLength))
                    {
                        ApplicationException ex = new ApplicationException(Resources.InvalidPhoneInfo);
                        ex.Data["ExceptionReason"] = "16010";
                        throw ex;
                    }

                    // These area code bounds are kept apart from MinLength/MaxLength, which only
                    // UpdateMinMaxLengths sets.
                    MinAreaCodeLength = minLength;
                }

                // PH_MAX_LEN
                XElement maxLengthNode = xmlCountrySettingsDoc.XPathSelectElement("//PH_MAX_LEN");
                if (maxLengthNode != null)
                {
                    int maxLength = 0;
                    // The same rule applies as for the minimum: non-numeric text throws with
                    // reason "16010", and an absent node leaves 0.
                    if (!int.TryParse(maxLengthNode.Attribute(XmlValue).Value, out maxLength))
                    {
                        ApplicationException ex = new ApplicationException(Resources.InvalidPhoneInfo);
                        ex.Data["ExceptionReason"] = "16010";
                        throw ex;
                    }

                    MaxAreaCodeLength = maxLength;
                }

                // Flag that lets us know that the format contains a DI.
                XElement ignoreLengthsNode = xmlCountrySettingsDoc.XPathSelectElement("//IGNORE_LDC");
                if (ignoreLengthsNode != null)
                {
                    // Only "1" turns the flag on. When the node is missing, the flag stays false.
                    FormatContainsDIIdentifier = ignoreLengthsNode.Attribute(XmlValue).Value.ToString() == "1";
                }

                // Parse format per area code.
                //Loads pair down 
                LoadDefaultAreaCodeFormat(xmlCountrySettingsDoc);
                //Loads full phone
                LoadAreaCodeFormats(xmlCountrySettingsDoc);
            }
        }

        /// <summary>
        /// Represents the country id for which the phone info corresponds.
        /// </summary>
        protected string CountryId
        {
            get { return _countryId; }
            private set
            {
                if (_countryId != value)
                {
                    _countryId = value;
                    TankTracking.SetHasChangesForTrustedType("CountryId");
                }
            }
        }

        /// <summary>
        /// The country code corresponding to the country set in <see cref="CountryId"/>.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string CountryCode
        {
            get
            {
                // The code is derived on first read from PhoneInfo's static map. When no entry
                // matches, the lookup returns an empty string, and because that is not null the
                // lookup is not repeated on later reads.
                if (_countryCode == null)
                {
                     _countryCode = PhoneInfo.GetCountryCodeFromCountryId(this.CountryId);
                    TankTracking.SetHasChangesForTrustedType("CountryCode");
                }

                return _countryCode;
            }
            // The setter is protected internal so that PhoneInfo can assign the code while
            // indexing country codes. That assignment makes the lazy lookup in the getter
            // unnecessary.
            protected internal set
            {
                if (_countryCode != value)
                {
                    _countryCode = value;
                    TankTracking.SetHasChangesForTrustedType("CountryCode");
                }
            }
        }

        /// <summary>
        /// Represents the long distance prefix for the country.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string LongDistancePrefix
        {
            get { return _longDistancePrefix; }
            private set
            {
                if (_longDistancePrefix != value)
                {
                    _longDistancePrefix = value;
                    TankTracking.SetHasChangesForTrustedType("LongDistancePrefix");
                }
            }
        }

        /// <summary>
        /// Represents if the phone's format contains a DI identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool FormatContainsDIIdentifier
        {
            get { return _formatContainsDIIdentifier; }
            private set
            {
                if (_formatContainsDIIdentifier != value)
                {
                    _formatContainsDIIdentifier = value;
                    TankTracking.SetHasChangesForTrustedType("FormatContainsDIIdentifier");
                }
            }
        }

        /// <summary>
        /// Represents if the phone's format contains the long distance prefix.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool FormatContainsLongDistancePrefix
        {
            get { return _formatContainsLongDistancePrefix; }
            private set
            {
                if (_formatContainsLongDistancePrefix != value)
                {
                    _formatContainsLongDistancePrefix = value;
                    TankTracking.SetHasChangesForTrustedType("FormatContainsLongDistancePrefix");
                }
            }
        }

        /// <summary>
        /// Represents the minimum length of the area code.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int MinAreaCodeLength
        {
            get { return _minAreaCodeLength; }
            private set
            {
                if (_minAreaCodeLength != value)
                {
                    _minAreaCodeLength = value;
                    TankTracking.SetHasChangesForTrustedType("MinAreaCodeLength");
                }
            }
        }

        /// <summary>
        /// Represents the maximum length of the area code.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int MaxAreaCodeLength
        {
            get { return _maxAreaCodeLength; }
            private set
            {
                if (_maxAreaCodeLength != value)
                {
                    _maxAreaCodeLength = value;
                    TankTracking.SetHasChangesForTrustedType("MaxAreaCodeLength");
                }
            }
        }

        /// <summary>
        /// Represents the mininum length for the phone.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? MinLength
        {
            get { return _minLength; }
            // Unlike the other properties, this setter is public. Inside this class it is written
            // only through UpdateMinMaxLengths.
            set
            {
                if (_minLength != value)
                {
                    _minLength = value;
                    TankTracking.SetHasChangesForTrustedType("MinLength");
                }
            }
        }

        /// <summary>
        /// Represents the maxinum length for the phone.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? MaxLength
        {
            get { return _maxLength; }
            set
            {
                if (_maxLength != value)
                {
                    _maxLength = value;
                    TankTracking.SetHasChangesForTrustedType("MaxLength");
                }
            }
        }

        /// <summary>
        /// Format for area codes with specific lengths.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ManagedChangesProperty("_areaCodeDefaultFormats",
            CopyAndCompareBucketType = CopyAndCompareBucketTypes.DictionaryOfSafeToCopyByValue)]
        public Dictionary<int, string> AreaCodeDefaultFormats
        {
            get { return _areaCodeDefaultFormats; }
            private set
            {
                if (_areaCodeDefaultFormats != value)
                {
                    _areaCodeDefaultFormats = value;
                    TankTracking.SetHasChangesForManagedByCopyAndCompareProperty("AreaCodeDefaultFormats");
                }
            }
        }

        /// <summary>
        /// Format for specific area codes.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Dictionary<string, PhoneAreaCode> AreaCodeSpecificFormats
        {
            get { return _areaCodeSpecificFormats; }
            private set
            {
                if (_areaCodeSpecificFormats != value)
                {
                    _areaCodeSpecificFormats = value;
                    TankTracking.SetHasChanges(value, "AreaCodeSpecificFormats");
                }
            }
        }

        /// <summary>
        /// Builds one PhoneAreaCode per child of related group 6000 and keys it by its AreaCode.
        /// Each entry widens the overall length range.
        /// </summary>
        private void LoadAreaCodeFormats(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(PhoneInfoBase), "LoadAreaCodeFormats"))
            {
                // Process area code for the country id.
                XElement relatedGroupNode = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='6000']");

                if (relatedGroupNode == null)
                {
                    return;
                }

                // The foreach casts each child node to XElement, so the group is expected to hold
                // only elements.
                foreach (XElement countryNode in relatedGroupNode.Nodes())
                {
                    PhoneAreaCode phoneAreaCode = new PhoneAreaCode(countryNode);
                    if (AreaCodeSpecificFormats == null)
                    {
                        AreaCodeSpecificFormats = new Dictionary<string, PhoneAreaCode>();
                    }

                    string newAreaCode = phoneAreaCode.AreaCode;
                    // A repeated area code throws InvalidSetupException with reason "16012" rather
                    // than replacing the first entry.
                    if (AreaCodeSpecificFormats.ContainsKey(newAreaCode))
                    {
                        InvalidSetupException ex = new InvalidSetupException(Resources.InvalidPhoneInfo);
                        ex.Data["ExceptionReason"] = "16012";
                        throw ex;
                    }

                    AreaCodeSpecificFormats.Add(newAreaCode, phoneAreaCode);
                    // With the DI flag on, a display format containing "L" lowers the minimum by
                    // one. For example, an entry with MinLength 10 and MaxLength 11 widens the
                    // range by 9..11 instead of 10..11.
                    if (FormatContainsDIIdentifier && phoneAreaCode.DisplayFormat.Contains("L"))
                    {
                        UpdateMinMaxLengths(phoneAreaCode.MinLength - 1, phoneAreaCode.MaxLength);
                    }
                    else
                    {
                        UpdateMinMaxLengths(phoneAreaCode.MinLength, phoneAreaCode.MaxLength);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the DEF_AREA_PAT lines into AreaCodeDefaultFormats, keyed by the length of each
        /// format once its punctuation is removed. Each kept line widens the overall range to
        /// include that single length.
        /// </summary>
        private void LoadDefaultAreaCodeFormat(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(PhoneInfoBase), "LoadDefaultAreaCodeFormat"))
            {
                // Process area code for the country id.
                XElement defaultAreaNode = xmlCountrySettingsDoc.XPathSelectElement("//DEF_AREA_PAT");

                if (defaultAreaNode == null)
                {
                    return;
                }

                // Will only process elements that match XML names with "line"
                foreach (XElement lineNode in defaultAreaNode.Elements())
                {
                    // Children with any other name are skipped, and so are lines whose value is
                    // empty or becomes empty once punctuation is removed.
                    if (!lineNode.Name.LocalName.Equals("line"))
                    {
                        continue;
                    }

                    string defaultFormat = lineNode.Attribute(XmlValue).Value;
                    if (string.IsNullOrEmpty(defaultFormat))
                    {
                        continue;
                    }

                    string defaultFormatNoPunctuation = defaultFormat.RemovePunctuation();
                    if (string.IsNullOrEmpty(defaultFormatNoPunctuation))
                    {
                        continue;
                    }

                    if (AreaCodeDefaultFormats == null)
                    {
                        AreaCodeDefaultFormats = new Dictionary<int, string>();
                    }

                    // The key is the character count left after RemovePunctuation. For example, a
                    // line that reduces to three characters is stored under key 3.
                    int areaCodeLength = defaultFormatNoPunctuation.Length;

                    // Do not need to check if we already have format with this set of lengths because the
                    // unique bits of the pattern are removed.
                    AreaCodeDefaultFormats.Add(areaCodeLength, defaultFormat);

                    // A default format fixes one exact length, so it is passed as both minimum and
                    // maximum.
                    UpdateMinMaxLengths(areaCodeLength, areaCodeLength);
                }
            }
        }

        /// <summary>
        /// Update the current min and max lengths.
        /// </summary>
        /// <param name="minLength">The min length found.</param>
        /// <param name="maxLength">The max length found.</param>
        protected void UpdateMinMaxLengths(int minLength, int maxLength)
        {
            // The first call takes both values as they are, and later calls only widen the range.
            // For example, calls with (3,3), (10,11) and then (9,11) leave MinLength 3 and
            // MaxLength 11. The comparisons against the nullable properties are safe here because,
            // once MinLength is set, MaxLength has been set in the same call.
            if (MinLength == null)
            {
                this.MinLength = minLength;
                this.MaxLength = maxLength;
            }
            else
            {
                if (minLength < MinLength)
                {
                    this.MinLength = minLength;
                }

                if (maxLength > MaxLength)
                {
                    this.MaxLength = maxLength;
                }
            }
        }
    }
}
