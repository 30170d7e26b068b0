namespace Epic.Release.Administration
{
    /// <summary>
    /// Provides extension methods for <see cref="MaintenanceModeStatus"/>.
    /// </summary>
    public static class MaintenanceModeStatusExtensions
    {
        /// <summary>
        /// Determines whether a given status is effectively out of service.
        /// </summary>
        /// <described>
        /// <para>A component (or the web application if no component is specified within maintenance mode) is <i>effectively</i> out of service as maintenance mode for a component is defined as:</para>
        /// <list type="bullet">
        /// <item>The explicit maintenance mode for the component is set to <b>Out of Service</b>, or</item>
        /// <item>The computed maintenance mode for the component is <b>Out of Service</b>.</item>
        /// </list>
        /// </described>
        /// <param name="status">Status to determine.</param>
        /// <returns><c>true</c> if the component maintenance mode is effectively out of service; otherwise, <c>false</c>.</returns>
        public static bool IsEffectivelyOutOfService(MaintenanceModeStatus? status)
        {
            // A null status is treated as in service, so callers with no status get false instead
            // of an exception.
            return status.HasValue && status.Value.IsEffectivelyOutOfService();
        }

        /// <summary>
        /// Determines whether the current status is effectively out of service.
        /// </summary>
        /// <described>
        /// <para>A component (or the web application if no component is specified while in maintenance mode) is <i>effectively</i> out of service as maintenance mode for a component is defined as:</para>
        /// <list type="bullet">
        /// <item>The explicit maintenance mode for the component is set to <b>Out of Service</b>, or</item>
        /// <item>The computed maintenance mode for the component is <b>Out of Service</b>.</item>
        /// </list>
        /// </described>
        /// <param name="status">Status to determine.</param>
        /// <returns><c>true</c> if the component maintenance mode is effectively out of service; otherwise, <c>false</c>.</returns>
        public static bool IsEffectivelyOutOfService(this MaintenanceModeStatus status)
        {
            // The transition into Out of Service also counts, so a component is treated as out of
            // service from the moment the change starts, not only once it has settled.
            return status == MaintenanceModeStatus.OutOfService || status == MaintenanceModeStatus.TransitioningOutOfService;
        }
    }
}
