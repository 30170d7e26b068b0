namespace DorroRio.Internationalization.NameEdit
{
    /// <summary>
    /// Lists the Format Cases for Last Name
    /// </summary>
    public enum NameFormatModifiers
    {
        /// <summary>
        /// No Data Present
        /// </summary>
        NoData = 0x0,

        /// <summary>
        /// Format Data in Upper Case
        /// </summary>
        UpperCase = 0x1,

        /// <summary>
        /// Format Data in Lower Case
        /// </summary>
        LowerCase = 0x2,

        /// <summary>
        /// Format Data in Sentence Case (First Letter of each word Cased)
        /// </summary>
        SentenceCase = 0x3,

        /// <summary>
        /// Only return the First Letter.  Initials
        /// </summary>
        InitialOnly = 0x4,

        /// <summary>
        /// Add a comma to the name name string (ie: a value added to the end of pieces separated by a comma)
        /// </summary>
        AddComma = 0x5,

        /// <summary>
        /// Add a period to the name string (ie: adding a '.')
        /// </summary>
        AddPeriod = 0x6,

        /// <summary>
        /// Trim Period from the current name string (ie: removing a '.' character, if it exists)
        /// </summary>
        TrimPeriod = 0x7,

        /// <summary>
        /// Add a Hypen to the value
        /// </summary>
        AddHypen = 0x8,

        /// <summary>
        /// Add a comma to the name name string (ie: a value added to the end of pieces separated by a comma) and add a space between the value added and the piece (ie: , a value is added)
        /// </summary>
        AddCommaWithSpace = 0x9,

        /// <summary>
        /// Add a pair of Quotation Marks (") around the value.
        /// </summary>
        AddQuotationMarks = 0xa,

        /// <summary>
        /// Add a pair of Parentheses () around the value.
        /// </summary>
        AddParentheses = 0xb
    }
}
