/*
 * Reads one address label caption, meaning the label it belongs to plus its full title and
 * abbreviation, from the value attributes of an XML element's children. Children with empty values
 * or other names are ignored.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DorroRio.Attributes;

namespace DorroRio.Internationalization.Address
{
    sealed internal class LabelCaption
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="captionXml">The xml representation of this object to read from.</param>
        internal LabelCaption(XElement captionXml)
        {
            foreach (XElement element in captionXml.Elements())
            {
                // A child lacking a value attribute throws here.
                string attribute = element.Attribute("value").Value;

                if (!string.IsNullOrEmpty(attribute))
                {
                    switch (element.Name.LocalName)
                    {
                        case "ADDRLBL_FLD":
                            int label;

                            // Unlike the layout readers, a non-numeric label does not throw.
                            // TryParse fails, and Label keeps its default of 0.
                            if (int.TryParse(attribute, out label))
                            {
                                Label = (AddressLabels)label;
                            }

                            break;
                        case "ADDRLBL_TEXT":
                            Title = attribute;
                            break;
                        case "ADDRLBL_ABBR":
                            Abbreviation = attribute;
                            break;
                    }
                }
            }
        }

        public AddressLabels Label { get; private set; }
        /// <summary>
        /// Title and Abbreviation stay null when their child is missing or empty.
        /// </summary>
        public string Title { get; private set; }
        public string Abbreviation { get; private set; }
    }
}
