namespace DorroRio.Internationalization.Address
{
    /// <summary>
    /// Base for layouts read from XML. Subclasses fill the properties inside their own
    /// constructors.
    /// </summary>
    public class FieldLayout
    {
        #region FieldLayout Construction

        protected FieldLayout()
        {
            // A layout with no two-column row element counts as not used in two-column mode.
            this.TwoColumnRow = AddressFieldPosition.NotUsed;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the label.
        /// </summary>
        public AddressLabels Label { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether [use label abbreviation].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use label abbreviation]; otherwise, <c>false</c>.
        /// </value>
        public bool UseLabelAbbreviation { get; protected set; }

        /// <summary>
        /// Gets the one column row.
        /// </summary>
        public int OneColumnRow { get; protected set; }

        /// <summary>
        /// Gets the one column position.
        /// </summary>
        public int OneColumnPosition { get; protected set; }

        /// <summary>
        /// Gets the one column width.
        /// </summary>
        public int OneColumnWidth { get; protected set; }

        /// <summary>
        /// Gets the two column row.
        /// </summary>
        public AddressFieldPosition TwoColumnRow { get; protected set; }

        /// <summary>
        /// Gets the two column position.
        /// </summary>
        public int TwoColumnPosition { get; protected set; }

        /// <summary>
        /// Gets the width of the two column.
        /// </summary>
        public int TwoColumnWidth { get; protected set; }
        #endregion
    }
}
