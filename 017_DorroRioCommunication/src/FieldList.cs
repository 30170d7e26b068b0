namespace DorroRio.Communication
{
    /// <summary>
    /// A list containing Fields for an RPC
    /// </summary>
    /// <remarks>
    /// <para>Example</para>
    /// <code>
    /// FieldList fields = new FieldList();
    /// fields.Add(21);
    /// fields.Add(“This String is 200 chars Long...”);
    /// </code>
    /// </remarks>
    public class FieldList : ParameterList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldList"/> class.
        /// </summary>
        public FieldList() : base(ParameterType.Field)
        {
        }
    }
}
