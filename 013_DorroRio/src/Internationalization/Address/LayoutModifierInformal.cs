/*
 * Sets the inherited LayoutModifier properties for the informal address layout from the INF_* and
 * INFORM_* children of an XML element, taking each value from the child's value attribute. Empty
 * values and unlisted names are skipped.
 */
using System;
using System.Xml.Linq;
using DorroRio.Attributes;

namespace DorroRio.Internationalization.Address
{
    sealed internal class LayoutModifierInformal : LayoutModifier
    {
        internal LayoutModifierInformal(XElement layoutXml)
        {
            foreach (XElement element in layoutXml.Elements())
            {
                string attribute = element.Attribute("value").Value;

                if (!string.IsNullOrEmpty(attribute))
                {
                    switch (element.Name.LocalName)
                    {
                        case "INFORM_SPACE":
                            break;
                        case "INF_FIELD":
                            // Non-numeric text throws FormatException, and any integer is cast to
                            // AddressLabels.
                            Label = (AddressLabels)int.Parse(attribute);
                            break;
                        case "INF_USE_AB":
                            // "0" means no abbreviation, and any other integer, such as 1, means
                            // use it.
                            UseLabelAbbreviation = int.Parse(attribute) != 0;
                            break;
                        case "INFORM_LINE":
                            // Line and position parse the same way, so a non-numeric value throws
                            // as well.
                            LineNumber = int.Parse(attribute);
                            break;
                        case "INFORM_POS":
                            Position = int.Parse(attribute);
                            break;
                    }
                }
            }
        }
    }
}
