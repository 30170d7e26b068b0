using System.ComponentModel;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// A way of describing what action is taken for file copy.
    /// </summary>
    public enum ThrottlingProvider
    {
        /// <summary>
        /// The Kuiper provider.
        /// </summary>
        Kuiper = 1,

        /// <summary>
        /// The Background Intelligent Transfer Service provider.
        /// </summary>
        [Description("BITS")]
        Bits = 2
    }
}
