/*
 * Reads one address label caption from XML: which AddressLabels value it belongs to, the display
 * title and the abbreviation. Children are matched by local name. Empty values and unknown names
 * are skipped, and when a name repeats, the last non-empty value stays.
 */
#region Using Statements

using System.Xml.Linq;

#endregion

namespace DorroRio.Internationalization.Address
{
    internal sealed class LabelCaption
    {
        #region LabelCaption Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelCaption"/> class.
        /// </summary>
        internal LabelCaption(XElement captionXml)
        {
            // Shared out target for TryParse, read only right after a successful parse.
            int tempInt;
            foreach (var element in captionXml.Elements())
            {
                // Each child is expected to have a value attribute. Title and Abbreviation stay
                // null when their children are missing or empty.
                var nextValue = element.Attribute("value").Value;
                if (!string.IsNullOrEmpty(nextValue))
                {
                    switch (element.Name.LocalName)
                    {
                        case "ADDRLBL_FLD":
                            // TryParse is used instead of Parse, so a non-numeric field code is
                            // ignored rather than thrown. Label then keeps its default, the
                            // AddressLabels value for zero.
                            if (int.TryParse(nextValue, out tempInt))
                            {
                                this.Label = (AddressLabels)tempInt;
                            }
                            break;

                        case "ADDRLBL_TEXT":
                            this.Title = nextValue;
                            break;

                        case "ADDRLBL_ABBR":
                            this.Abbreviation = nextValue;
                            break;
                        default: 
                            break;
                    }
                }
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the label.
        /// </summary>
        public AddressLabels Label { get; private set; }

        /// <summary>
        /// Gets the title.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Gets the abbreviation.
        /// </summary>
        public string Abbreviation { get; private set; }
        #endregion
    }
}
