/*
 * Builds the name-entry configuration for a country from its settings document. The constructor
 * reads related group 19000 into a dictionary of NameFormat keyed by format ID, then reads group
 * 19100 into a list of NameField entries. Only when a COMP_NM_ALT_SCRIPT element exists does it
 * also read the alternate-script language, append group 19400's fields to the same list and
 * collect the ALT_ALWD_INI values. Duplicates abort construction with InvalidSetupException, and
 * the combined field list is published last.
 */
#region Using Statements

using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DorroRio.Diagnostics;
using DorroRio.Properties;
using System.Xml.XPath;

#endregion

namespace DorroRio.Internationalization.NameEdit
{
    public sealed class NameEditInfo
    {
        #region NameEditInfoConstruction

        /// <summary>
        /// Initializes a new instance of the <see cref="NameEditInfo"/> class.
        /// </summary>
        internal NameEditInfo(XDocument xmlCountrySettingsDoc)
        {
            // Groups 19000 and 19100 must exist, because Elements() is called on the result with
            // no null check.
            var nameFormatsRelatedSection = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='19000']");

            // Create a dictionary of name formats
            var fi = new Dictionary<NameFormatID, NameFormat>();
            foreach (var x in nameFormatsRelatedSection.Elements())
            {
                var nf = new NameFormat(x);
                // A repeated format ID stops construction with the setup exception. Without this
                // check, Dictionary.Add would throw a plain ArgumentException instead.
                if (fi.ContainsKey(nf.ID))
                {
                    // Setup checked for uniqueness between items.
                    var ex = new InvalidSetupException("Invalid E4K settings contain duplicate format info.");
                    ex.Data["ExceptionReason"] = "16113";
                    throw ex;
                }
                // Each NameFormat has parsed its own segments and modifiers by now.
                fi.Add(nf.ID, nf);
            }
            this.FormatInfo = fi;

            // Create a list of available name fields
            nameFormatsRelatedSection = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='19100']");
            var nfl = new List<NameField>();
            foreach (var x in nameFormatsRelatedSection.Elements())
            {
                var nf = new NameField(x);
                // List.Contains compares using NameField's equality. A match aborts with the same
                // reason code used for duplicate formats.
                if (nfl.Contains(nf))
                {
                    var ex = new InvalidSetupException("Invalid E4K settings contains duplicate line number.");
                    ex.Data["ExceptionReason"] = "16113";
                    throw ex;
                }
                nfl.Add(nf);
            }

            // Alternate script and anything in it is optional
            nameFormatsRelatedSection = xmlCountrySettingsDoc.XPathSelectElement("//COMP_NM_ALT_SCRIPT");
            // The mere presence of the element turns alternate script on. Its value attribute,
            // read next, is taken as the language.
            this.UsesAlternateScript = nameFormatsRelatedSection != null;
            if (this.UsesAlternateScript)
            {
                // This element must carry a value attribute, or .Value throws.
                this.AlternateScriptLang = nameFormatsRelatedSection.Attribute("value").Value;
                nameFormatsRelatedSection = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='19400']");
                // Group 19400 is optional. Its fields are appended after the 19100 fields, so the
                // list holds primary fields first and alternate ones after.
                if (nameFormatsRelatedSection != null)
                {
                    foreach (var x in nameFormatsRelatedSection.Elements())
                    {
                        var nf = new NameField(x);
                        if (nfl.Contains(nf))
                        {
                            var ex = new InvalidSetupException("Invalid E4K settings contains duplicate name field.");
                            ex.Data["ExceptionReason"] = "16113";
                            throw ex;
                        }
                        nfl.Add(nf);
                    }
                }

                // Get the list of allowed alternate script options (INIs).
                nameFormatsRelatedSection = xmlCountrySettingsDoc.XPathSelectElement("//ALT_ALWD_INI");
                var altAllowedFields = new List<string>();
                if (nameFormatsRelatedSection != null)
                {
                    foreach (var x in nameFormatsRelatedSection.Elements())
                    {
                        // Values are added as they are, including empty ones.
                        altAllowedFields.Add(x.Attribute("value").Value);
                    }
                    // Assigned only when ALT_ALWD_INI exists. Otherwise AllowedAltScriptINIs stays
                    // null, and when alternate script is off, AlternateScriptLang stays null too.
                    this.AllowedAltScriptINIs = altAllowedFields;
                }
            }

            // Assigned after the optional alternate block so the property exposes the combined
            // list through IReadOnlyList.
            this.NameFieldElements = nfl;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the name field elements
        /// </summary>
        public IReadOnlyList<NameField> NameFieldElements { get; private set; }

        /// <summary>
        /// Returns true if the name allows alternate script
        /// </summary>
        public bool UsesAlternateScript { get; private set; }

        /// <summary>
        /// Gets the alternate script lang.
        /// </summary>
        public string AlternateScriptLang { get; private set; }

        /// <summary>
        /// Gets the format info.
        /// </summary>
        public IReadOnlyDictionary<NameFormatID, NameFormat> FormatInfo { get; private set; }

        /// <summary>
        /// Gets the alternate allowed fields.
        /// </summary>
        public IReadOnlyList<string> AllowedAltScriptINIs { get; private set; }
        #endregion
    }
}
