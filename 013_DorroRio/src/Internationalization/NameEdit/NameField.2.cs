/*
 * Reads one name-entry field definition from an XML element. The line number comes from the
 * element's number attribute and the other settings come from its children. The children form two
 * parallel sets: NAME_ ones describe the primary field and NM_ALT_ ones describe the
 * alternate-script field. Both sets write the same properties, and whichever set last supplies a
 * non-empty value decides IsAlternate. GetNameFieldType then maps the parsed NameItem to the kind
 * of editor the field needs; NameEditInfo creates these objects from groups 19100 and 19400.
 */
#region Using Statements

using System.Xml.Linq;

#endregion

namespace DorroRio.Internationalization.NameEdit
{
    public sealed class NameField
    {
        #region NameField Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="NameField"/> class.
        /// </summary>
        internal NameField(XElement fieldsXml)
        {
            int tempInt;
            int xmlLineNumber;
            // The number attribute must exist, but its text need not be numeric. On failure
            // TryParse sets xmlLineNumber to 0, so LineNumber becomes 0.
            int.TryParse(fieldsXml.Attribute("number").Value, out xmlLineNumber);
            this.LineNumber = xmlLineNumber;
            foreach (var element in fieldsXml.Elements())
            {
                var nextValue = element.Attribute("value").Value;
                if (!string.IsNullOrEmpty(nextValue))
                {
                    switch (element.Name.LocalName)
                    {
                        // For non-numeric text, NameItem keeps the NameItems value for zero.
                        // IsAlternate is set whether or not the parse succeeds.
                        case "NAME_FIELD":
                            if (int.TryParse(nextValue, out tempInt))
                            {
                                this.NameItem = (NameItems)tempInt;
                            }
                            this.IsAlternate = false;
                            break;

                        case "NAME_2NDCOL":
                            // Only the exact string "1" means second column, so "2" or " 1" give
                            // false.
                            this.IsSecondCol = nextValue.Equals("1");
                            this.IsAlternate = false;
                            break;

                        case "NAME_WIDTH":
                            if (int.TryParse(nextValue, out tempInt))
                            {
                                this.Width = tempInt;
                            }
                            this.IsAlternate = false;
                            break;

                        case "NAME_FLD_REQ":
                            // Requirement codes: "1" gives Required, "2" gives Recommended, and
                            // any other non-empty text gives None. Empty values never reach this
                            // switch, so Requirement keeps its default then.
                            if (nextValue.Equals("1"))
                            {
                                this.Requirement = FieldRequirement.Required;
                            }
                            else if (nextValue.Equals("2"))
                            {
                                this.Requirement = FieldRequirement.Recommended;
                            }
                            else
                            {
                                this.Requirement = FieldRequirement.None;
                            }
                            this.IsAlternate = false;
                            break;

                        case "NM_ALT_FIELD":
                            // The alternate set writes the same properties as the primary set, so
                            // with both present the later child overwrites. For example,
                            // NAME_WIDTH 20 followed by NM_ALT_WIDTH 30 leaves Width at 30 and
                            // IsAlternate true.
                            if (int.TryParse(nextValue, out tempInt))
                            {
                                this.NameItem = (NameItems)tempInt;
                            }
                            this.IsAlternate = true;
                            break;

                        case "NM_ALT_2NDCO":
                            this.IsSecondCol = nextValue.Equals("1");
                            this.IsAlternate = true;
                            break;

                        case "NM_ALT_WIDTH":
                            if (int.TryParse(nextValue, out tempInt))
                            {
                                this.Width = tempInt;
                            }
                            this.IsAlternate = true;
                            break;

                        // Same code mapping as NAME_FLD_REQ, but marks the field as alternate.
                        case "NM_ALT_REQ":
                            if (nextValue.Equals("1"))
                            {
                                this.Requirement = FieldRequirement.Required;
                            }
                            else if (nextValue.Equals("2"))
                            {
                                this.Requirement = FieldRequirement.Recommended;
                            }
                            else
                            {
                                this.Requirement = FieldRequirement.None;
                            }
                            this.IsAlternate = true;
                            break;
                        default: 
                            break;
                    }
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the name field type
        /// </summary>
        /// <returns></returns>
        public NameEditFieldType GetNameFieldType()
        {
            // Title, Suffix, Academic, PreferredType and LastNameFormatOption give Category,
            // ConfidentialName gives its own entry type, and the two flag items give Checkbox.
            // Every other value, including numbers with no named member, falls to SingleLineText.
            switch (this.NameItem)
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
        #endregion

        #region Public properties

        /// <summary>
        /// Gets the name item.
        /// </summary>
        public NameItems NameItem { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is second col.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is second col; otherwise, <c>false</c>.
        /// </value>
        public bool IsSecondCol { get; private set; }

        /// <summary>
        /// Gets the width.
        /// </summary>
        public int Width { get; private set; }

        /// <summary>
        /// Gets the requirement.
        /// </summary>
        public FieldRequirement Requirement { get; private set; }

        /// <summary>
        /// Gets the line number.
        /// </summary>
        public int LineNumber { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is alternate.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is alternate; otherwise, <c>false</c>.
        /// </value>
        public bool IsAlternate { get; private set; }
        #endregion
    }
}
