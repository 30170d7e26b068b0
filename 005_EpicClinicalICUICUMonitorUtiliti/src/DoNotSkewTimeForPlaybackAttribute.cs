using System;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// This attribute is used to tag functions for which time is NOT
    /// to be manipulated using the normal GetCurrentTime() call. It
    /// is used to find time calls that are not tied to the actual
    /// logic so we know that we haven't skipped one.
    /// </summary>
    public class DoNotSkewTimeForPlaybackAttribute : Attribute { }
}
