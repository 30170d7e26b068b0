namespace Epic.Release.Data
{
	/// <summary>
	/// Converts values of one type into another (not back).
	/// </summary>
	public interface IOneWayTypeConverter<in TFrom, out TTo>
	{
		TTo ConvertTo(TFrom value);
	}
}
