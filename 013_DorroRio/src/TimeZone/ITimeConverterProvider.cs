namespace DorroRio.TimeZone
{
    /// <summary>
    /// Interface that is able to provide an ITimeConverter service
    /// </summary>
    public interface ITimeConverterProvider
    {
        /// <summary>
        /// Gets the TimeZoneConverter
        /// </summary>
        ITimeConverter TimeZoneConverter { get; }
    }
}
