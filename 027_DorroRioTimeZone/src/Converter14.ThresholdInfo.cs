namespace DorroRio.TimeZone
{
    internal sealed partial class Converter14 : DorroRio.TimeZone.ITimeConverter, DorroRio.TimeZone.ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Created lazily, at most once per instance, using the same double-checked lock pattern as
        /// the threshold lists in Converter140.
        /// </summary>
        DorroRio.TimeZone.TimeZoneThresholdInfo DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if ((_infoObj == null)) 
                {
                    System.Threading.Monitor.Enter(_lockInfoObj);
                    try
                    {
                        // Checked again under the lock so that two threads that both saw null
                        // build only one info object.
                        if ((_infoObj == null)) 
                        {
                            _infoObj = new DorroRio.TimeZone.TimeZoneThresholdInfo(this);
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_lockInfoObj);
                    }
                }
                return _infoObj;
            }
        }
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        public Converter14()
        {
        }
    }
}
