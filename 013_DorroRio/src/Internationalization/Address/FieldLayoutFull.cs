/*
 * Parses one field element of the full address group into a FieldLayout, mapping each child's
 * value attribute to the layout property named by the child element.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace DorroRio.Internationalization.Address
{
    /// <summary>
    /// A full field layout 
    /// </summary>
    internal sealed class FieldLayoutFull : FieldLayout
    {
        internal FieldLayoutFull(XElement layoutXml)
        {
            foreach (XElement layoutChild in layoutXml.Elements())
            {
                // Each child needs a value attribute; if it is absent, Attribute returns null and
                // reading Value throws NullReferenceException.
                string valueText = layoutChild.Attribute("value").Value;

                // When reading full address settings from different site, field value may not always possible to find for one of formats.
                if (!string.IsNullOrEmpty(valueText))
                {
                    // Names not listed are ignored, and a name repeated among the children
                    // overwrites the earlier value.
                    switch (layoutChild.Name.LocalName)
                    {
                        case "FULL_FIELD":
                            // The integer is cast without a range check, so any number becomes a
                            // label, and AddressInfoBase uses that label as its dictionary key.
                            Label = (AddressLabels)Int32.Parse(valueText);
                            break;
                        case "FULL_USE_AB":
                            // Zero gives false and every other number gives true.
                            UseLabelAbbreviation = (Int32.Parse(valueText) == 0 ? false : true);
                            break;
                        case "FUL_1_COLLIN":
                            OneColumnRow = Int32.Parse(valueText);
                            break;
                        case "FUL_1_COLPOS":
                            OneColumnPosition = Int32.Parse(valueText);
                            break;
                        case "FUL_1_COLWID":
                            OneColumnWidth = Int32.Parse(valueText);
                            break;
                        case "FUL_2_COLLIN":
                            // The two-column row is cast to AddressFieldPosition, while the
                            // one-column row above stays a plain integer.
                            TwoColumnRow = (AddressFieldPosition)Int32.Parse(valueText);
                            break;
                        case "FUL_2_COLPOS":
                            TwoColumnPosition = Int32.Parse(valueText);
                            break;
                        case "FUL_2_COLWID":
                            TwoColumnWidth = Int32.Parse(valueText);
                            break;
                    }
                }
            }
        }
    }
}
