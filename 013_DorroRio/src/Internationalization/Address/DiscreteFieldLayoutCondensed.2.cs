/*
 * Fills the inherited FieldLayout properties for one field of the condensed discrete address
 * layout from an XML element. Each child is matched by its D_CON-prefixed local name to one
 * property: the label, the abbreviation flag, and the row, position and width for the one-column
 * and two-column arrangements. Children with empty values or unknown names leave the base defaults
 * in place, so TwoColumnRow stays AddressFieldPosition.NotUsed unless D_CON_2_COLL supplies it. If
 * a name repeats, the last non-empty value wins.
 */
#region Using Statements

using System.Xml.Linq;

#endregion

namespace DorroRio.Internationalization.Address
{
    internal sealed class DiscreteFieldLayoutCondensed : FieldLayout
    {
        #region DiscreteFieldLayoutCondensed Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DiscreteFieldLayoutCondensed"/> class.
        /// </summary>
		internal DiscreteFieldLayoutCondensed(XElement layoutXml)
        {
            foreach (var element in layoutXml.Elements())
            {
                // A child without a value attribute throws here, because .Value is read
                // unconditionally.
                var nextValue = element.Attribute("value").Value;
                if (!string.IsNullOrEmpty(nextValue))
                {
                    switch (element.Name.LocalName)
                    {
                        case "D_COND_FIELD":
                            this.Label = (AddressLabels)int.Parse(nextValue);
                            break;

                        case "D_CON_USE_AB":
                            // Any nonzero number turns abbreviation on, so "0" gives false while
                            // "1" or "2" give true.
                            this.UseLabelAbbreviation = int.Parse(nextValue) != 0;
                            break;

                        case "D_CON_1_COLL":
                            this.OneColumnRow = int.Parse(nextValue);
                            break;

                        case "D_CON_1_COLP":
                            this.OneColumnPosition = int.Parse(nextValue);
                            break;

                        case "D_CON_1_COLW":
                            this.OneColumnWidth = int.Parse(nextValue);
                            break;

                        case "D_CON_2_COLL":
                            // Unlike the one-column row, which stays an int, the two-column row is
                            // cast to AddressFieldPosition. Every numeric case uses int.Parse,
                            // which throws FormatException for non-numeric text.
                            this.TwoColumnRow = (AddressFieldPosition)int.Parse(nextValue);
                            break;

                        case "D_CON_2_COLP":
                            this.TwoColumnPosition = int.Parse(nextValue);
                            break;

                        case "D_CON_2_COLW":
                            this.TwoColumnWidth = int.Parse(nextValue);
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
