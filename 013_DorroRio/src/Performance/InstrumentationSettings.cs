/*
 * Combinable flags for instrumentation; Off and None are both zero, so either one means no flags
 * are set.
 */
using System;


namespace DorroRio.Performance
{
    [Flags]
    public enum InstrumentationSettings
    {
        Off = 0x0,
        None = Off,
        InstrumentationEnabled = 0x1,
        InstrumentOnlyLastCall = 0x2
    }
}
