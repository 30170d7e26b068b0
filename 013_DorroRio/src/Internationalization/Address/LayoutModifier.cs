namespace DorroRio.Internationalization.Address
{
    /// <summary>
    /// A base class for the formal and informal modifiers for an address
    /// </summary>
    public class LayoutModifier
    {
        /// <summary>
        /// protected constructor: We don't want this instantiated 
        ///   outside derived classes
        /// </summary>
        protected LayoutModifier()
        {
        }

        /// <summary>
        /// the Address Label  this layout modifier describes
        /// </summary>
        public AddressLabels Label
        {
            // Set only by derived classes as they read their XML.
            get;
            protected set;
        }


        /// <summary>
        /// If this label should be used as a prefix
        /// </summary>
        public bool UseLabelAbbreviation
        {
            get;
            protected set;
        }


        /// <summary>
        /// What line this mod is on
        /// </summary>
        public int LineNumber
        {
            // Line and position place the label when the modifier is applied; both stay 0 if never
            // set.
            get;
            protected set;
        }


        /// <summary>
        /// Position withing the line to place this label
        /// </summary>
        public int Position
        {
            get;
            protected set;
        }
    }
}
