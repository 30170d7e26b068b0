using DorroRio.Attributes;
using DorroRio.Internationalization.Address;

namespace DorroRio.Internationalization.Address
{
    /// <summary>
    /// Where an address field sits in a one-column and in a two-column arrangement. Values are set
    /// only by derived readers, through the protected setters.
    /// </summary>
    public class FieldLayout
    {
        /// <summary>
        /// Protected constructor.
        /// </summary>
        protected FieldLayout()
        {
            // A layout without a two-column row entry reports NotUsed rather than
            // default(AddressFieldPosition). The other numbers default to 0.
            this.TwoColumnRow = AddressFieldPosition.NotUsed;
        }

        /// <summary>
        /// Gets the address label.
        /// </summary>
        /// <value>The label.</value>
        public AddressLabels Label { get; protected set; }
        /// <summary>
        /// Gets a value indicating whether use address label abbreviation.
        /// </summary>
        /// <value>True to use label abbreviation, false otherwise.</value>
        public bool UseLabelAbbreviation { get; protected set; }
        /// <summary>
        /// Gets the one column row.
        /// </summary>
        /// <value>The one column row.</value>
        public int OneColumnRow { get; protected set; }
        /// <summary>
        /// Gets the one column position.
        /// </summary>
        /// <value>The one column position.</value>
        public int OneColumnPosition { get; protected set; }
        /// <summary>
        /// Gets the one column width.
        /// </summary>
        /// <value>The one column width.</value>
        public int OneColumnWidth { get; protected set; }
        /// <summary>
        /// Gets the two column row.
        /// </summary>
        /// <value>The two column row.</value>
        public AddressFieldPosition TwoColumnRow { get; protected set; }
        /// <summary>
        /// Gets the two column position.
        /// </summary>
        /// <value>The two column position.</value>
        public int TwoColumnPosition { get; protected set; }
        /// <summary>
        /// Gets the two column width.
        /// </summary>
        /// <value>the two column width.</value>
        public int TwoColumnWidth { get; protected set; }
    }
}
