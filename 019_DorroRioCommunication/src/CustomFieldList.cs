namespace DorroRio.Communication
{
    /// <summary>
    /// A CustomFieldList is a ParameterList that contains Data Dictionary fields.  When 
    /// sending a command with a CustomFieldList as the response, the server will send back
    /// a Value and Title for each field in the CustomFieldList.
    /// </summary>
    public class CustomFieldList : ParameterList
    {

        /// <summary>
        /// Constructs a new CustomFieldList
        /// specifing a delimiter for the underlying string
        /// </summary>
        public CustomFieldList(string delimiter)
            : base(delimiter)
        {

        }
    }
}
