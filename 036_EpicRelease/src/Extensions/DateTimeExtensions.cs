using System;

namespace Epic.Release.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>1 January 1970, UTC.</summary>
        public static DateTime GetUnixEpoch()
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        }
    }
}
