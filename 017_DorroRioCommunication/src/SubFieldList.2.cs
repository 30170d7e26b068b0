namespace DorroRio.Communication
{
	/// <summary>
	/// A list of subfield parameters.
	/// </summary>
	public class SubFieldList : ParameterList
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SubFieldList() : base(ParameterType.Subfield) { }
	}
}
