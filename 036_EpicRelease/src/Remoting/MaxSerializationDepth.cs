namespace Epic.Release.Remoting
{
	/// <summary>
	/// How deep an object is kept when it crosses a PowerShell remoting boundary: String keeps only its text,
	/// ObjectPropertyBag its properties as text.
	/// </summary>
	public enum MaxSerializationDepth
	{
		String = 0,
		ObjectPropertyBag = 1
	}
}
