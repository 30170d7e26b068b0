using System;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// Provides default timeouts for distributed web applications.
    /// </summary>
    public static class DefaultTimeouts
    {
        /// <summary>
        /// The fixed timeout for stopping stateless distributed web applications.
        /// </summary>
        public static readonly TimeSpan StatelessWebApplicationTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// The fixed timeout for stopping stateful distributed web applications.
        /// </summary>
        public static readonly TimeSpan StatefulWebApplicationTimeout = TimeSpan.FromHours(20);
    }
}
