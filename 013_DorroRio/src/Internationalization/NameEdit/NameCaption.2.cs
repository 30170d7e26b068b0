/*
 * Reads one name caption from XML: the NameItems value it labels, its display title and its
 * abbreviation. Children are matched by the NAM_LBL local names. Empty values and unknown names
 * are skipped, and the last non-empty value wins when a name repeats.
 */
#region Using Statements

using System.Xml.Linq;

#endregion

namespace DorroRio.Internationalization.NameEdit
{
    internal sealed class NameCaption
    {
        #region NameCaption Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="NameCaption"/> class.
        /// </summary>
        internal NameCaption(XElement captionXml)
        {
            // Out target for TryParse, used only after a successful parse.
            int tempInt;
            foreach (var element in captionXml.Elements())
            {
                // Each child is expected to carry a value attribute. Title and Abbreviation remain
                // null when not supplied.
                var nextValue = element.Attribute("value").Value;
                if (!string.IsNullOrEmpty(nextValue))
                {
                    switch (element.Name.LocalName)
                    {
                        case "NAM_LBL_FLD":
                            // A non-numeric code is ignored instead of throwing. Label then keeps
                            // the NameItems value for zero.
                            if (int.TryParse(nextValue, out tempInt))
                            {
                                this.Label = (NameItems)tempInt;
                            }
                            break;

                        case "NAM_LBL_TEXT":
                            this.Title = nextValue;
                            break;

                        case "NAM_LBL_ABBR":
                            this.Abbreviation = nextValue;
                            break;
                        default: 
                            break;
                    }
                }
            }
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets the name item.
        /// </summary>
        public NameItems Label { get; private set; }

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
