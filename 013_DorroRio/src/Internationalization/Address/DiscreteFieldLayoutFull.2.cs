/*
 * Fills the inherited FieldLayout properties for one field of the full discrete address layout
 * from an XML element, using the D_FUL-prefixed counterparts of the condensed layout's settings.
 * The label, abbreviation flag, and one-column and two-column row, position and width each come
 * from one child matched by local name. Empty values and unrecognised names are skipped, so
 * TwoColumnRow keeps the base default NotUsed when D_FUL_2_COLL is absent. A later child with the
 * same name overwrites an earlier one.
 */
#region Using Statements

using System.Xml.Linq;

#endregion

namespace DorroRio.Internationalization.Address
{
    internal sealed class DiscreteFieldLayoutFull : FieldLayout
    {
        #region FullAddressDiscreteFieldLayout Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DiscreteFieldLayoutFull"/> class.
        /// </summary>
		internal DiscreteFieldLayoutFull(XElement layoutXml)
        {
            foreach (var element in layoutXml.Elements())
            {
                // Every child must have a value attribute, since reading .Value of a missing one
                // throws.
                var nextValue = element.Attribute("value").Value;
                if (!string.IsNullOrEmpty(nextValue))
                {
                    switch (element.Name.LocalName)
                    {
                        case "D_FUL_FIELD":
                            this.Label = (AddressLabels)int.Parse(nextValue);
                            break;

                        case "D_FUL_USE_AB":
                            // The flag is true for any nonzero number, for example "1" gives true
                            // and "0" gives false.
                            this.UseLabelAbbreviation = int.Parse(nextValue) != 0;
                            break;

                        case "D_FUL_1_COLL":
                            this.OneColumnRow = int.Parse(nextValue);
                            break;

                        case "D_FUL_1_COLP":
                            this.OneColumnPosition = int.Parse(nextValue);
                            break;

                        case "D_FUL_1_COLW":
                            this.OneColumnWidth = int.Parse(nextValue);
                            break;

                        case "D_FUL_2_COLL":
                            // This is the only row setting typed as AddressFieldPosition. All
                            // numeric settings here go through int.Parse, so non-numeric text
                            // aborts construction with FormatException.
                            this.TwoColumnRow = (AddressFieldPosition)int.Parse(nextValue);
                            break;

                        case "D_FUL_2_COLP":
                            this.TwoColumnPosition = int.Parse(nextValue);
                            break;

                        case "D_FUL_2_COLW":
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
