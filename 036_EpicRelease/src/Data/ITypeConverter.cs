namespace Epic.Release.Data
{
    /// <summary>
    /// Converts values both ways.
    /// </summary>
    public interface ITypeConverter<TFrom, TTo> : IOneWayTypeConverter<TFrom, TTo>
    {
        TFrom ConvertFrom(TTo value);
    }
}
