namespace DorroRio.Communication
{
    /// <summary>
    /// Delimiter handling is left entirely to the ParameterList constructor.
    /// </summary>
    public class CustomFieldList : ParameterList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFieldList"/> class.
        /// if specify delimiter will be string else binary
        /// </summary>
        /// <param name="delimiter">The delimiter.</param>
        public CustomFieldList(string delimiter)
        : base(delimiter)
        {
        }
    }
}
