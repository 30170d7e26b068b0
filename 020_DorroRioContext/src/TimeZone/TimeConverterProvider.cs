/*
 * Supplies the time zone converter. A registered provider wins; otherwise the converter attached
 * to the current connection's server info is used. Registering replaces any earlier provider, and
 * unregistering brings back the fallback.
 */
using System;
using System.ComponentModel;
using DorroRio.TimeZone;

namespace DorroRio.Context.TimeZone
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class TimeConverterProvider
    {
        private static ITimeConverterProvider s_timeConverterProvider;

        public static void RegisterTimeConverterProvider(ITimeConverterProvider provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException(nameof(provider), "Time converter provider can't be null.");
            }

            s_timeConverterProvider = provider;
        }

        public static void UnregisterTimeConverterProvider()
        {
            s_timeConverterProvider = null;
        }

        public static ITimeConverter GetTimeZoneConverter()
        {
            // The fallback branch throws when no context provider is registered.
            return s_timeConverterProvider != null
                ? s_timeConverterProvider.TimeZoneConverter
                : EpicContext.Current.Connection.ServerInfo.TimeZoneConverter;
        }
    }
}
