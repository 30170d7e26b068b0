/*
 * Reads one name caption, made of the name item it labels, a title and an abbreviation, from the
 * value attributes of an XML element's children. Empty values and other child names are skipped,
 * so the matching property keeps its default.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DorroRio.Attributes;

namespace DorroRio.Internationalization.NameEdit
{
    sealed internal class NameCaption
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="captionXml">The xml representation of this object to read from.</param>
        internal NameCaption(XElement captionXml)
        {
            foreach (XElement element in captionXml.Elements())
            {
                // Each child must carry a value attribute, or this read throws.
                string attribute = element.Attribute("value").Value;

                if(!string.IsNullOrEmpty(attribute))
                {
                    switch(element.Name.LocalName)
                    {
                        case "NAM_LBL_FLD":
                            int label;
                            
                            // A label that does not parse, such as "x", leaves Label at its
                            // default of 0 instead of throwing. A parsed number is cast to
                            // NameItems without checking it is defined.
                            if (int.TryParse(attribute, out label))
                            {
                                Label = (NameItems) label;
                            }

                            break;
                        case "NAM_LBL_TEXT":
                            Title = attribute;
                            break;
                        case "NAM_LBL_ABBR":
                            Abbreviation = attribute;
                            break;
                    }
                }
            }
        }

        public NameItems Label { get; private set; }
        /// <summary>
        /// Title and Abbreviation remain null when no non-empty child supplies them.
        /// </summary>
        public string Title { get; private set; }
        public string Abbreviation { get; private set; }
    }
}
