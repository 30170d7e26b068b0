using Epic.Release.Administration;
using Epic.Release.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// Maintains the context information for an <see cref="ILifecycleManagementContext"/>.
    /// </summary>
    internal class LifecycleManagementContext : ILifecycleManagementContext, IEquatable<ILifecycleManagementContext>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public LifecycleManagementContext()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="copyFromContext"><see cref="ILifecycleManagementContext"/> from which to copy property values.</param>
        public LifecycleManagementContext(ILifecycleManagementContext copyFromContext)
        {
            // Fail early on a null source, before any property is read from it.
            if (copyFromContext == null)
            {
                throw new ArgumentNullException(nameof(copyFromContext));
            }

            // Strings are immutable, so sharing the hash reference keeps the copy independent of
            // later changes to the source.
            LastMaintenanceActionTimestamp = copyFromContext.LastMaintenanceActionTimestamp;
            ReportedStatus = copyFromContext.ReportedStatus;
            LastConfigurationHashIfSuccessful = copyFromContext.LastConfigurationHashIfSuccessful;
        }

        /// <summary>
        /// See <see cref="ILifecycleManagementContext"/> for more details.
        /// </summary>
        public DateTime? LastMaintenanceActionTimestamp { get; set; }

        /// <summary>
        /// See <see cref="ILifecycleManagementContext"/> for more details.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public MaintenanceModeStatus ReportedStatus { get; set; }

        /// <summary>
        /// See <see cref="ILifecycleManagementContext"/> for more details.
        /// </summary>
        [JsonProperty(PropertyName = "LastConfigurationHashIfSuccesful")]
        public string LastConfigurationHashIfSuccessful { get; set; }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // A null or an object of another type becomes null here, and the typed overload treats
            // that as unequal.
            return this.Equals(obj as ILifecycleManagementContext);
        }

        /// <inheritdoc/>
        public bool Equals(ILifecycleManagementContext other)
        {
            // Two null timestamps count as equal. DateTime equality compares tick counts only, so
            // the same ticks with a different DateTimeKind still match. The hash is compared
            // case-sensitively.
            return other != null
                && this.LastMaintenanceActionTimestamp == other.LastMaintenanceActionTimestamp
                && this.ReportedStatus == other.ReportedStatus
                && string.Equals(this.LastConfigurationHashIfSuccessful, other.LastConfigurationHashIfSuccessful, StringComparison.Ordinal);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // A null timestamp hashes to zero. Each part is hashed with the same comparison that
            // Equals uses, so equal contexts hash alike.
            return EqualityHelper.CompositeHashCode(
                this.LastMaintenanceActionTimestamp.GetHashCode(),
                this.ReportedStatus.GetHashCode(),
                EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, this.LastConfigurationHashIfSuccessful));
        }
    }
}
