/*
 * Creates a ParameterList fixed to the Subfield parameter type.
 */
namespace DorroRio.Communication
{
    public class SubFieldList : ParameterList
    {
        public SubFieldList() : base(ParameterType.Subfield)
        {
        }
    }
}
