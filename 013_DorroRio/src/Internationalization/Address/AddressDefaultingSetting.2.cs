/*
 * Reads one address-defaulting entry from a settings XML element by matching each child's local
 * name: ADDR_PPFIELD gives the label to default and ADDR_PROGPT gives the programming point
 * string. Children with empty values or other names are skipped.
 */
#region Using Statements

using System.Xml.Linq;

#endregion

namespace DorroRio.Internationalization.Address
{
    internal class AddressDefaultingSetting
    {
        #region AddressDefaultingSetting Construction

        /// <summary>
        /// Leaves Label at its enum default and ProgrammingPoint null. Because it is protected,
        /// only derived types can create an instance without XML.
        /// </summary>
        protected AddressDefaultingSetting()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddressDefaultingSetting"/> class.
        /// </summary>
        internal AddressDefaultingSetting(XElement layoutXml)
        {
            foreach (var element in layoutXml.Elements())
            {
                // Each child is expected to carry a value attribute, because .Value is read
                // without a check. An empty value falls through without touching either property.
                var nextValue = element.Attribute("value").Value;
                if (!string.IsNullOrEmpty(nextValue))
                {
                    switch (element.Name.LocalName)
                    {
                        case "ADDR_PPFIELD":
                            // int.Parse throws FormatException on non-numeric text. The number is
                            // cast to AddressLabels as is, so a number with no named member still
                            // becomes an AddressLabels value.
                            this.Label = (AddressLabels)int.Parse(nextValue);
                            break;

                        case "ADDR_PROGPT":
                            this.ProgrammingPoint = nextValue;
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
        public AddressLabels Label { get; protected set; }

        /// <summary>
        /// Gets the programming point.
        /// </summary>
        public string ProgrammingPoint { get; protected set; }
        #endregion
    }
}
