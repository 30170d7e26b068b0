namespace DorroRio.Communication
{
    /// <summary>
    /// A FieldList is a ParameterList that contains Data Dictionary fields.  When 
    /// sending a command with a FieldList as the response, the server will send back
    /// a Value and Title for each field in the FieldList.
    /// </summary>
    public class FieldList : ParameterList
    {
        /// <summary>
        /// Constructs a new field list
        /// </summary>
        public FieldList() : base(ParameterType.Field)
        {
        }
    }
}
