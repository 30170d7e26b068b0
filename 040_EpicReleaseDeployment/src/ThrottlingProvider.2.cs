using System.ComponentModel;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// The download speed throttling provider
    /// </summary>
    public enum ThrottlingProvider
    {
        /// <summary>
        /// Kuiper's custom throttling mechansim
        /// </summary>
        Kuiper = 1,

        /// <summary>
        /// BITS (Background Intelligent Transfer Service) - uses the builtin Windows mechanism
        /// </summary>
        [Description("BITS")]
        Bits = 2,
    }
}
