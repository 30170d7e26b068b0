/*
 * Extension methods that judge a service message's time window against the current UTC time and
 * convert its nullable times to local values, with open-ended defaults for missing times.
 */
using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    public static class ServiceExtensions
    {
        public static Boolean IsMessageActive(this IServiceMessage serviceMessage)
        {
            // Reads the clock once so both checks see the same instant.
            DateTime utcNow = DateTime.UtcNow;
            return !IsMessageInFuture(serviceMessage, utcNow) &&
                !IsMessageExpired(serviceMessage, utcNow);
        }

        public static Boolean IsMessageInFuture(this IServiceMessage serviceMessage)
        {
            return IsMessageInFuture(serviceMessage, DateTime.UtcNow);
        }

        private static Boolean IsMessageInFuture(IServiceMessage serviceMessage, DateTime theDateTime)
        {
            // A null StartTime never counts as future; at exactly StartTime the message is no
            // longer future, so the window's start is inclusive.
            return serviceMessage.StartTime.HasValue && theDateTime < serviceMessage.StartTime;
        }

        public static Boolean IsMessageExpired(this IServiceMessage serviceMessage)
        {
            return IsMessageExpired(serviceMessage, DateTime.UtcNow);
        }

        private static Boolean IsMessageExpired(IServiceMessage serviceMessage, DateTime theDateTime)
        {
            // A null EndTime never expires; the end is inclusive, and expiry begins only after
            // EndTime.
            return serviceMessage.EndTime.HasValue && theDateTime > serviceMessage.EndTime;
        }

        public static DateTime StartTimeLocalValue(this IServiceMessage serviceMessage)
        {
            // A missing start maps to DateTime.MinValue and, below, a missing end to
            // DateTime.MaxValue, giving an open window.
            return serviceMessage.StartTime == null ? DateTime.MinValue : serviceMessage.StartTime.GetValueOrDefault().ToLocalTime();
        }

        public static DateTime EndTimeLocalValue(this IServiceMessage serviceMessage)
        {
            return serviceMessage.EndTime == null ? DateTime.MaxValue : serviceMessage.EndTime.GetValueOrDefault().ToLocalTime();
        }

        public static DateTime LastUpdateTimeLocalValue(this IServiceMessage serviceMessage)
        {
            // Without a recorded update the current local time is returned.
            return serviceMessage.LastMessageUpdateTime == null ? DateTime.Now : serviceMessage.LastMessageUpdateTime.GetValueOrDefault().ToLocalTime();
        }
    }
}
