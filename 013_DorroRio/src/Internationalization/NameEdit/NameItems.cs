namespace DorroRio.Internationalization.NameEdit
{
    /// <summary>
    /// Lists the Pieces of a Person's Name, for Formatting Person's Name
    /// </summary>
    public enum NameItems
    {
        /// <summary>
        /// Person's Last Name
        /// </summary>
        LastName = 0x1,

        /// <summary>
        /// Person's Spouse's Last Name
        /// </summary>
        SpouseLastName = 0x2,

        /// <summary>
        /// Person's First Name
        /// </summary>
        FirstName = 0x3,

        /// <summary>
        /// Person's Middle Name
        /// </summary>
        MiddleName = 0x4,

        /// <summary>
        /// Person's Last Name Prefix
        /// </summary>
        LastNamePrefix = 0x5,

        /// <summary>
        /// Person's Spouse Last Name Prefix
        /// </summary>
        SpouseLastNamePrefix = 0x6,

        /// <summary>
        /// Person's Title (ie Mr, Mrs, etc)
        /// </summary>
        Title = 0x7,

        /// <summary>
        /// Person's Suffix (ie Jr, Sr, etc)
        /// </summary>
        Suffix = 0x8,

        /// <summary>
        /// Person's Academic Title (ie Rev, Dr, etc)
        /// </summary>
        Academic = 0x9,

        /// <summary>
        /// Person's Preferred Name.  
        /// </summary>
        Preferred = 0xa,

        /// <summary>
        /// Person's Preferred Name TYPE
        /// </summary>
        PreferredType = 0xb,

        /// <summary>
        /// Person's Last Name Indicator Option
        /// </summary>
        LastNameFormatOption = 0xc,

        /// <summary>
        /// Person's Given Name Initials
        /// </summary>
        GivenNameInitials = 0xd,

        /// <summary>
        /// Person's Father's Name
        /// </summary>
        FatherName = 0xe,

        /// <summary>
        /// Person's Grandfather's Name
        /// </summary>
        GrandfatherName = 0xf,

        /// <summary>
        /// Person's Last Name Alternate Script
        /// </summary>
        LastNameInAlternateScript = 0x65,

        /// <summary>
        /// Person's First Name Alternate Script
        /// </summary>
        FirstNameInAlternateScript = 0x67,

        /// <summary>
        /// Person's Father's Name Alternate Script
        /// </summary>
        FatherNameInAlternateScript = 0x72,

        /// <summary>
        /// Person's Grandfather's Name Alternate Script
        /// </summary>
        GrandfatherNameInAlternateScript = 0x73,

        /// <summary>
        /// Person's Confidential Name, which takes precedence over all other Name values.
        /// </summary>
        ConfidentialName = 0x2329,

        /// <summary>
        /// Preferred Alternate Script
        /// </summary>
        CollectNameInAlternateScript = 0x10
    }
}
