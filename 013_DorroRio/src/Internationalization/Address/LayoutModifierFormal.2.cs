/*
 * Populates a LayoutModifier for the formal address layout from XML. It reads the label,
 * abbreviation flag, line number and position from children named FORMAL_FIELD, FORM_USE_AB,
 * FORM_LINE and FORM_POS. Empty values and other names leave the inherited defaults.
 */
#region Using Statements

using System.Xml.Linq;

#endregion

namespace DorroRio.Internationalization.Address
{
    internal sealed class LayoutModifierFormal : LayoutModifier
    {
        #region LayoutModifierFormal Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutModifierFormal"/> class.
        /// </summary>
        internal LayoutModifierFormal(XElement layoutXml)
        {
            foreach (var element in layoutXml.Elements())
            {
                // The value attribute must be present on every child, or .Value throws.
                var nextValue = element.Attribute("value").Value;
                if (!string.IsNullOrEmpty(nextValue))
                {
                    switch (element.Name.LocalName)
                    {
                        case "FORMAL_FIELD":
                            this.Label = (AddressLabels)int.Parse(nextValue);
                            break;

                        case "FORM_USE_AB":
                            // Nonzero means use the abbreviation, so "2" counts as true just like
                            // "1".
                            this.UseLabelAbbreviation = int.Parse(nextValue) != 0;
                            break;

                        case "FORM_LINE":
                            // int.Parse throws FormatException for non-numeric line or position
                            // text, unlike the caption readers, which tolerate it via TryParse.
                            this.LineNumber = int.Parse(nextValue);
                            break;

                        case "FORM_POS":
                            this.Position = int.Parse(nextValue);
                            break;
                        default: 
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
