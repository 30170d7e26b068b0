namespace DorroRio.Communication
{
    /// <summary>A list for sub field objects.</summary>
    public class SubFieldList : ParameterList
    {
        /// <summary>
        /// Fixes the parameter type to Subfield for every item list.
        /// </summary>
        public SubFieldList() : base(ParameterType.Subfield) { }
    }
}
