/*
 * Populates a LayoutModifier for the informal address layout from XML. It reads the label,
 * abbreviation flag, line number and position from INF_FIELD, INF_USE_AB, INFORM_LINE and
 * INFORM_POS. INFORM_SPACE is recognised but not stored, and empty or unknown children are
 * skipped.
 */
#region Using Statements

using System.Xml.Linq;

#endregion

namespace DorroRio.Internationalization.Address
{
    internal sealed class LayoutModifierInformal : LayoutModifier
    {
        #region LayoutModifierInformal Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutModifierInformal"/> class.
        /// </summary>
		internal LayoutModifierInformal(XElement layoutXml)
        {
            foreach (var element in layoutXml.Elements())
            {
                // A child lacking a value attribute makes .Value throw before the name is even
                // checked.
                var nextValue = element.Attribute("value").Value;
                if (!string.IsNullOrEmpty(nextValue))
                {
                    switch (element.Name.LocalName)
                    {
                        // Named explicitly but has the same effect as the default branch: the
                        // value is read and discarded.
                        case "INFORM_SPACE":    // Ignored
                            break;

                        case "INF_FIELD":
                            this.Label = (AddressLabels)int.Parse(nextValue);
                            break;

                        case "INF_USE_AB":
                            // Nonzero gives true, for example "0" gives false and "1" gives true.
                            this.UseLabelAbbreviation = int.Parse(nextValue) != 0;
                            break;

                        case "INFORM_LINE":
                            // Line and position use int.Parse, so non-numeric text throws
                            // FormatException.
                            this.LineNumber = int.Parse(nextValue);
                            break;

                        case "INFORM_POS":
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
