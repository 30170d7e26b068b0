using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DorroRio.Internationalization.Address
{
    /// <summary>
    /// This class encapsulates the ZIP code formatting information
    /// </summary>
    public sealed class ZipCodeInfo
    {
        /// <summary>
        /// Private Bool
        /// </summary>
        private bool? _hasNumericZipCodeFormat;

        /// <summary>
        /// Loads address setting - ZIP code
        /// </summary>
        /// <param name="xmlCountrySettingsDoc"></param>
        internal ZipCodeInfo(XDocument xmlCountrySettingsDoc)
        {
            // Group 7000 is optional; without it Formats stays null and HasNumericZipCodeFormat is
            // false.
            XElement xAddrGroup = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='7000']");
            if(xAddrGroup != null)
            {
                string formatMarkup;

                foreach (XElement groupChild in xAddrGroup.Elements())
                {
                    foreach (XElement fieldChild in groupChild.Elements())
                    {
                        switch (fieldChild.Name.LocalName)
                        {
                            case "ADDR_ZIPDISP":
                                // A missing "value" attribute throws here, outside the caller's
                                // try block.
                                formatMarkup = fieldChild.Attribute("value").Value.Trim();

                                if (Formats == null)
                                {
                                    Formats = new List<ValidationRegex>();
                                }

                                Formats.Add(new ValidationRegex(formatMarkup));

                                // Only the first format decides the flag; for example, if the
                                // first format has no "A" the result is numeric even when a later
                                // format contains "A".
                                if (!_hasNumericZipCodeFormat.HasValue)
                                {
                                    _hasNumericZipCodeFormat = !formatMarkup.Contains("A");
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A List of formats that can be applied
        /// </summary>
        public List<ValidationRegex> Formats { get; internal set; }

        /// <summary>
        /// Indicates whether the format for this ZIP code setting is number only.
        /// </summary>
        public bool HasNumericZipCodeFormat
        {
            get
            {
                // If no format was read, the value is false.
                return _hasNumericZipCodeFormat.HasValue && _hasNumericZipCodeFormat.Value;
            }
        }
    }
}
