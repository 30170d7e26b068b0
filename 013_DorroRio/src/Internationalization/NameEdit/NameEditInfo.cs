/*
 * Builds the name editing configuration from the country settings document. Related group 19000
 * supplies the name formats, keyed by their ID. Group 19100 supplies the name fields. When
 * COMP_NM_ALT_SCRIPT is present, the alternate-script language, the extra fields of group 19400
 * and the allowed ALT_ALWD_INI values are read as well. Duplicate format IDs abort construction
 * with an InvalidSetupException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using DorroRio.Attributes;

namespace DorroRio.Internationalization.NameEdit
{
    public sealed class NameEditInfo
    {
        public IReadOnlyList<NameField> NameFieldElements { get; private set; }
        public bool UsesAlternateScript { get; private set; }
        public string AlternateScriptLang { get; private set; }
        public IReadOnlyDictionary<NameFormatID, NameFormat> FormatInfo { get; private set; }
        public IReadOnlyList<string> AllowedAltScriptINIs { get; private set; }

        internal NameEditInfo(XDocument xmlCountrySettingsDoc)
        {
            // Group 19000 must exist. When it is absent, element is null and the loop below
            // throws.
            XElement element = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='19000']");
            Dictionary<NameFormatID, NameFormat> formatInfoCollection = new Dictionary<NameFormatID, NameFormat>();

            foreach (XElement fieldElement in element.Elements())
            {
                NameFormat nameField = new NameFormat(fieldElement);

                // A second format with the same ID throws InvalidSetupException with reason
                // "16113" in its Data.
                if (formatInfoCollection.ContainsKey(nameField.ID))
                {
                    var exception = new InvalidSetupException("Invalid E4K settings contain duplicate format info.");
                    exception.Data["ExceptionReason"] = "16113";
                    throw exception;
                }

                formatInfoCollection.Add(nameField.ID, nameField);
            }

            // The built dictionary is exposed through a read-only interface.
            FormatInfo = formatInfoCollection;
            // Group 19100 is also required, for the same reason as group 19000.
            element = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='19100']");
            List<NameField> nameFieldElements = new List<NameField>();

            foreach (XElement fieldElement in element.Elements())
            {
                NameField nameField = new NameField(fieldElement);

                if (nameFieldElements.Contains(nameField))
                {
                    var exception = new InvalidSetupException("Invalid E4K settings contains duplicate line number.");
                    exception.Data["ExceptionReason"] = "16113";
                    throw exception;
                }

                nameFieldElements.Add(nameField);
            }

            element = xmlCountrySettingsDoc.XPathSelectElement("//COMP_NM_ALT_SCRIPT");
            // The element's presence alone turns alternate script on, whatever its value. The
            // value becomes AlternateScriptLang.
            UsesAlternateScript = (element != null);

            if (UsesAlternateScript)
            {
                this.AlternateScriptLang = element.Attribute("value").Value;

                // Alternate fields are appended after the group 19100 fields, so the list holds
                // the primary fields first and then the alternate ones.
                element = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='19400']");

                if (element != null)
                {
                    foreach (XElement fieldElement in element.Elements())
                    {
                        NameField nameField = new NameField(fieldElement);

                        if (nameFieldElements.Contains(nameField))
                        {
                            var exception = new InvalidSetupException("Invalid E4K settings contains duplicate name field.");
                            exception.Data["ExceptionReason"] = "16113";
                            throw exception;
                        }

                        nameFieldElements.Add(nameField);
                    }
                }

                element = xmlCountrySettingsDoc.XPathSelectElement("//ALT_ALWD_INI");
                List<string> allowedAltScriptINIs = new List<string>();

                // AllowedAltScriptINIs stays null when alternate script is off or ALT_ALWD_INI is
                // absent. Otherwise it holds one entry per child, duplicates included.
                if (element != null)
                {
                    foreach (XElement fieldElement in element.Elements())
                    {
                        allowedAltScriptINIs.Add(fieldElement.Attribute("value").Value);
                    }

                    this.AllowedAltScriptINIs = allowedAltScriptINIs;
                }
            }

            // Assigned last, so the list already includes any alternate fields.
            this.NameFieldElements = nameFieldElements;
        }
    }
}
