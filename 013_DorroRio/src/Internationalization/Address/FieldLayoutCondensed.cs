/*
 * Parses one field element of the condensed address group into a FieldLayout, reading each child's
 * value attribute into the property that matches the child's element name.
 */
using System;
using System.Xml.Linq;

namespace DorroRio.Internationalization.Address
{
    /// <summary>
    /// a Condensed field layout 
    /// </summary>
    internal sealed class FieldLayoutCondensed : FieldLayout
    {
        internal FieldLayoutCondensed(XElement layoutXml)
        {
            foreach (XElement layoutChild in layoutXml.Elements())
            {
                // Each child needs a value attribute; without one, Attribute returns null and
                // reading Value throws.
                string valueText = layoutChild.Attribute("value").Value;
                if (!String.IsNullOrEmpty(valueText))
                {
                    // Unknown names are ignored, and a non-numeric value makes Int32.Parse throw
                    // FormatException.
                    switch (layoutChild.Name.LocalName)
                    {
                        case "COND_FIELD":
                            Label = (AddressLabels)Int32.Parse(valueText);
                            break;
                        case "COND_USE_AB":
                            // Any non-zero number counts as true, so "2" gives true and "0" gives
                            // false.
                            UseLabelAbbreviation = (Int32.Parse(valueText) == 0 ? false : true);
                            break;
                        case "CON_1_COLLIN":
                            OneColumnRow = Int32.Parse(valueText);
                            break;
                        case "CON_1_COLPOS":
                            OneColumnPosition = Int32.Parse(valueText);
                            break;
                        case "CON_1_COLWID":
                            OneColumnWidth = Int32.Parse(valueText);
                            break;
                        case "CON_2_COLLIN":
                            // Unlike the one-column row, this row is cast to AddressFieldPosition,
                            // and the cast does not check that the number is a defined member.
                            TwoColumnRow = (AddressFieldPosition)Int32.Parse(valueText);
                            break;
                        case "CON_2_COLPOS":
                            TwoColumnPosition = Int32.Parse(valueText);
                            break;
                        case "CON_2_COLWID":
                            TwoColumnWidth = Int32.Parse(valueText);
                            break;
                    }
                }
            }
        }
    }
}
