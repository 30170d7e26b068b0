/*
 * Lazily creates, on first read of the explicitly implemented provider property, a single
 * threshold-info object built from this converter.
 */
namespace DorroRio.TimeZone
{
    internal sealed partial class Converter7 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private TimeZoneThresholdInfo _infoObj;

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // The outer check avoids locking after creation; the inner one keeps racing
                // threads from each creating an instance.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards only threshold-info creation.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        public Converter7()
        {
        }
    }
}
