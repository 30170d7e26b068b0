using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Contains country specific information about a national identifier (Social Security Number in US)
    /// </summary>
    public sealed class NationalIdInfo
    {
        // For performance, only hits the string we are checking once
        // Null means it has not been calculated.
        // This needs to be made nullable to avoid an exception when checking recently added
        // programing countries.  If it is not nullable, then it defaults to false which affects
        // compound SSN fields (top and bottom) on employee_demo when used in those areas
        private bool? _hasNumericNationalIdFormat;

        /// <summary>
        /// Reads the country settings once at construction. Every member keeps its default when the
        /// matching element is absent, so a country with no national id settings gives IsUsed false
        /// and Formats null.
        /// </summary>
        internal NationalIdInfo(XDocument xmlCountrySettingsDoc)
        {
            // NAT_ID_IS_USED
            // While this is called "IS_USED"..think MAY BE USED. PHONE sets this to 0, yet PHONE is a
            // widely used concept. 
            XElement idsUsedNode = xmlCountrySettingsDoc.XPathSelectElement("//SSN_IS_USED");
            // A missing SSN_IS_USED element counts as unused. A present element with no value
            // attribute throws on the int cast instead of defaulting.
            IsUsed = (idsUsedNode != null ? (int)idsUsedNode.Attribute("value") != 0 : false);
            if (!IsUsed)
            {
                // No more to do, then.
                return;
            }

            //NAT_ID_VAL_PPT
            idsUsedNode = xmlCountrySettingsDoc.XPathSelectElement("//SSN_VAL_PPT");
            // The validation function is optional, and ValidationFunction stays null when the
            // element is absent.
            if (idsUsedNode != null)
            {
                ValidationFunction = idsUsedNode.Attribute("value").Value;
            }

            //this will only identify national Ids with a simple display, much 
            //like PhoneAreaCode in PhoneInfo we only care about simple strings 
            //and not show message strings.
            //NAT_ID_DISPLAY
            idsUsedNode = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='5010']");
            if (idsUsedNode != null)
            {
                // Only the first SSN_DISPLAY under each child of the group is read, because every
                // branch that reaches it breaks out of the inner loop.
                foreach (var element in idsUsedNode.Elements())
                {
                    foreach (var innerElement in element.Elements())
                    {
                        if (innerElement.Name.LocalName == "SSN_DISPLAY")
                        {
                            string idFormat = innerElement.Attribute("value").Value;
                            // An empty display value skips that child without adding a format, so
                            // that child neither counts toward Formats nor sets the numeric flag.
                            if (string.IsNullOrEmpty(idFormat))
                            {
                                break;
                            }

                            if (Formats == null)
                            {
                                Formats = new List<ValidationRegex>();
                            }
                            Formats.Add(new ValidationRegex(idFormat));
                            // The numeric flag stays true only while every format added is numeric. For
                            // example, formats "999-99-9999" then "AA999" leave
                            // HasNumericNationalIdFormat false.
                            if (_hasNumericNationalIdFormat == false)
                            {
                                break;
                            }

                            //determine if Id contains characters (A)
                            _hasNumericNationalIdFormat = !idFormat.Contains("A");
                            break;
                        }
                    }
                }
            }

            //make sure the required values where met
            if (IsUsed && Formats == null)
            {
                // A country that claims the id is used but supplies no display format is treated
                // as not using it. That keeps IsUsed true only when Formats is non-null.
                IsUsed = false;
            }
        }

        /// <summary>
        /// Indicates if the national id is used in the country
        /// </summary>
        public bool IsUsed { get; private set; }

        /// <summary>
        /// Xpath validation to validate an instance of a national id against a country's format
        /// </summary>
        public string ValidationFunction { get; private set; }

        /// <summary>
        /// Collection of the national id formats
        /// </summary>
        public List<ValidationRegex> Formats { get; private set; }

        /// <summary>
        /// Indicates if the national id's formats are all numeric.
        /// </summary>
        /// <returns>If we have determined the format is 100% numbers returns true, 
        /// else false indicates there are some letters or the format was not found.</returns>
        public bool HasNumericNationalIdFormat
        {
            // If has never been set, we assume the format is not numeric
            get { return (_hasNumericNationalIdFormat != null) ? _hasNumericNationalIdFormat.Value : false; }
        }
    }
}
