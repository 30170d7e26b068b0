/*
 * Reads one address defaulting entry from an XML element whose children each hold their data in a
 * value attribute. The child's local name decides whether the text becomes the label or the
 * programming point.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DorroRio.Attributes;

namespace DorroRio.Internationalization.Address
{
    class AddressDefaultingSetting
    {
        /// <summary>
        /// Leaves both properties at their defaults: label value 0 and a null programming point.
        /// </summary>
        protected AddressDefaultingSetting(){ }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="layoutXml">The xml representation of this object to read from.</param>
        internal AddressDefaultingSetting(XElement layoutXml)
        {
            foreach (XElement element in layoutXml.Elements())
            {
                // A child without a value attribute throws here, because .Value is read on a null
                // attribute.
                string attribute = element.Attribute("value").Value;

                // Empty values are skipped, so the property keeps whatever an earlier child or the
                // default gave it.
                if (!string.IsNullOrEmpty(attribute))
                {
                    switch (element.Name.LocalName)
                    {
                        case "ADDR_PPFIELD":
                            // int.Parse throws FormatException on non-numeric text, and the number
                            // is cast without checking it is a defined AddressLabels member.
                            Label = (AddressLabels)int.Parse(attribute);
                            break;
                        case "ADDR_PROGPT":
                            ProgrammingPoint = attribute;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the label.
        /// </summary>
        public AddressLabels Label { get; protected set; }
        /// <summary>
        /// Gets the programming point.
        /// </summary>
        public string ProgrammingPoint { get; protected set; }
    }
}
