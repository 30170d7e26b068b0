/*
 * Sets the inherited LayoutModifier properties for the formal address layout from an XML element's
 * FORMAL_* and FORM_* children. Each child carries its data in a value attribute, and unknown or
 * empty children leave their property unchanged.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DorroRio.Attributes;

namespace DorroRio.Internationalization.Address
{
    sealed internal class LayoutModifierFormal : LayoutModifier
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="layoutXml">The xml representation of this object to read from.</param>
        internal LayoutModifierFormal(XElement layoutXml)
        {
            foreach (XElement element in layoutXml.Elements())
            {
                // A child without a value attribute throws on this read.
                string attribute = element.Attribute("value").Value;

                if (!string.IsNullOrEmpty(attribute))
                {
                    switch (element.Name.LocalName)
                    {
                        case "FORMAL_FIELD":
                            // int.Parse throws FormatException on non-numeric text, and the result
                            // is cast to AddressLabels without a range check.
                            Label = (AddressLabels)int.Parse(attribute);
                            break;
                        case "FORM_USE_AB":
                            // Any nonzero number enables the abbreviation, for example "2", and
                            // only "0" disables it.
                            UseLabelAbbreviation = int.Parse(attribute) != 0;
                            break;
                        case "FORM_LINE":
                            // A later FORM_LINE or FORM_POS child overwrites an earlier one.
                            LineNumber = int.Parse(attribute);
                            break;
                        case "FORM_POS":
                            Position = int.Parse(attribute);
                            break;
                    }
                }
            }
        }
    }
}
