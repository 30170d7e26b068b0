/*
 * Describes one row of the name edit form. It holds which name item it edits, its width, whether
 * it sits in the second column, how strongly it is required, its line number, and whether it
 * belongs to the alternate script. The constructor reads the line number from the element's number
 * attribute and the rest from the children's value attributes. Primary NAME_* children and
 * alternate NM_ALT_* children fill the same properties. GetNameFieldType then maps the name item
 * to the kind of editor control used for it.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DorroRio.Attributes;

namespace DorroRio.Internationalization.NameEdit
{
    public sealed class NameField
    {
        public NameItems NameItem { get; private set; }
        public bool IsSecondCol { get; private set; }
        public int Width { get; private set; }
        /// <summary>
        /// Defaults to the enum's zero value when no requirement child is present.
        /// </summary>
        public FieldRequirement Requirement { get; private set; }
        public int LineNumber { get; private set; }
        /// <summary>
        /// Reflects the last recognized child rather than any single one. An element with
        /// NAME_FIELD followed by NM_ALT_WIDTH ends up marked alternate.
        /// </summary>
        public bool IsAlternate { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="fieldsXml">The xml representation of this object to read from.</param>
        internal NameField(XElement fieldsXml)
        {
            int fieldValue;
            int lineNumberValue;

            int.TryParse(fieldsXml.Attribute("number").Value, out lineNumberValue);
            LineNumber = lineNumberValue;

            foreach (XElement element in fieldsXml.Elements())
            {
                string attribute = element.Attribute("value").Value;
                if (!string.IsNullOrEmpty(attribute))
                {
                    switch (element.Name.LocalName)
                    {
                        case "NAME_FIELD":
                            // A non-numeric field value keeps the previous NameItem. The same
                            // applies to the width cases below.
                            if (int.TryParse(attribute, out fieldValue))
                            {
                                NameItem = (NameItems)fieldValue;
                            }
                            IsAlternate = false;
                            break;
                        case "NAME_2NDCOL":
                            // Only the exact text "1" places the field in the second column.
                            // Values such as "2" or "true" do not.
                            IsSecondCol = attribute.Equals("1");
                            IsAlternate = false;
                            break;
                        case "NAME_WIDTH":
                            if (int.TryParse(attribute, out fieldValue))
                            {
                                Width = fieldValue;
                            }
                            IsAlternate = false;
                            break;
                        case "NAME_FLD_REQ":
                            // "1" gives Required and "2" gives Recommended. Anything else, such as
                            // "0" or "3", gives None.
                            if (attribute.Equals("1"))
                            {
                                Requirement = FieldRequirement.Required;
                            }
                            else if (attribute.Equals("2"))
                            {
                                Requirement = FieldRequirement.Recommended;
                            }
                            else
                            {
                                Requirement = FieldRequirement.None;
                            }
                            IsAlternate = false;
                            break;
                        case "NM_ALT_FIELD":
                            // The alternate cases parse exactly like the primary ones and differ
                            // only in setting IsAlternate to true.
                            if (int.TryParse(attribute, out fieldValue))
                            {
                                NameItem = (NameItems)fieldValue;
                            }
                            IsAlternate = true;
                            break;
                        case "NM_ALT_2NDCO":
                            IsSecondCol = attribute.Equals("1");
                            IsAlternate = true;
                            break;
                        case "NM_ALT_WIDTH":
                            if (int.TryParse(attribute, out fieldValue))
                            {
                                Width = fieldValue;
                            }
                            IsAlternate = true;
                            break;
                        case "NM_ALT_REQ":
                            if (attribute.Equals("1"))
                            {
                                Requirement = FieldRequirement.Required;
                            }
                            else if (attribute.Equals("2"))
                            {
                                Requirement = FieldRequirement.Recommended;
                            }
                            else
                            {
                                Requirement = FieldRequirement.None;
                            }
                            IsAlternate = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the NameEditFieldType for this field.
        /// </summary>
        /// <returns>The NameEditFieldType for this field.</returns>
        public NameEditFieldType GetNameFieldType()
        {
            // Five items map to Category and ConfidentialName maps to its own entry type.
            // SpouseLastNamePrefix and CollectNameInAlternateScript map to Checkbox. Every other
            // item, including values outside the enum, falls to SingleLineText.
            switch (NameItem)
            {
                case NameItems.Title:
                case NameItems.Suffix:
                case NameItems.Academic:
                case NameItems.PreferredType:
                case NameItems.LastNameFormatOption:
                    return NameEditFieldType.Category;
                case NameItems.ConfidentialName:
                    return NameEditFieldType.ConfidentialNameEntry;
                case NameItems.SpouseLastNamePrefix:
                case NameItems.CollectNameInAlternateScript:
                    return NameEditFieldType.Checkbox;
                default:
                    return NameEditFieldType.SingleLineText;
            }
        }
    }
}
