/*
 * Fills the inherited FieldLayout properties for the condensed form of one discrete address field,
 * reading an XML element whose children are named D_CON_* and carry a value attribute. Each
 * recognized child sets one property. Unknown names and empty values are ignored, so their
 * properties keep the base defaults, with TwoColumnRow set to NotUsed.
 */
using System;
using System.Xml.Linq;
using DorroRio.Attributes;

namespace DorroRio.Internationalization.Address
{
    sealed internal class DiscreteFieldLayoutCondensed : FieldLayout
    {
        internal DiscreteFieldLayoutCondensed(XElement layoutXml)
        {
            // If the same child name appears twice, the later value overwrites the earlier one.
            foreach (XElement element in layoutXml.Elements())
            {
                string attribute = element.Attribute("value").Value;

                if (!string.IsNullOrEmpty(attribute))
                {
                    switch (element.Name.LocalName)
                    {
                        case "D_COND_FIELD":
                            // int.Parse throws FormatException on non-numeric text here and in
                            // every numeric case below.
                            Label = (AddressLabels)int.Parse(attribute);
                            break;
                        case "D_CON_USE_AB":
                            // Any nonzero integer, such as 1 or 2, turns abbreviation on, and "0"
                            // turns it off.
                            UseLabelAbbreviation = int.Parse(attribute) != 0;
                            break;
                        case "D_CON_1_COLL":
                            OneColumnRow = int.Parse(attribute);
                            break;
                        case "D_CON_1_COLP":
                            OneColumnPosition = int.Parse(attribute);
                            break;
                        case "D_CON_1_COLW":
                            OneColumnWidth = int.Parse(attribute);
                            break;
                        case "D_CON_2_COLL":
                            // Unlike the one column row, which stays a plain int, the two column
                            // row is cast to AddressFieldPosition without a range check.
                            TwoColumnRow = (AddressFieldPosition)int.Parse(attribute);
                            break;
                        case "D_CON_2_COLP":
                            TwoColumnPosition = int.Parse(attribute);
                            break;
                        case "D_CON_2_COLW":
                            TwoColumnWidth = int.Parse(attribute);
                            break;
                    }
                }
            }
        }
    }
}
