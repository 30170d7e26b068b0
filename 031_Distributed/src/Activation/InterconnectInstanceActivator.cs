/*
 * Activates an Interconnect instance by running an InstancePackagePromoter. The public constructor
 * copies the configuration and the host's out-of-service flag into the promoter's input before any
 * activation happens. ActivateInternal then only runs that promoter.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using Epic.Release.Activation;
using Epic.Release.Diagnostics;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;

namespace Epic.EnterpriseServices.Distributed.Activation
{
    /// <summary>
    /// Interconnect instance component activator.
    /// </summary>
    public class InterconnectInstanceActivator: ComponentActivatorBase
    {
        /// <summary>
        /// Built once per activator, either from configuration or injected directly through the
        /// internal constructor, and reused by every ActivateInternal call.
        /// </summary>
        private readonly InstancePackagePromoter _promoter;

        /// <summary>
        /// Constructs an <see cref="InterconnectInstanceActivator"/>
        /// </summary>
        /// <param name="configuration">Configuration to use when activating the instance.</param>
        /// <param name="isOutOfService">True if the host is still out of service, else false</param>
        public InterconnectInstanceActivator(
            IInterconnectInstanceActivatorConfiguration configuration,
            bool isOutOfService)
            :
            this(CreatePromoterFromConfig(configuration, isOutOfService))
        {
        }

        internal InterconnectInstanceActivator(InstancePackagePromoter promoter)
        {
            _promoter = promoter;
        }

        ///<inheritdoc />
        protected override bool ActivateInternal()
        {
            // The using block disposes the subscription as soon as Run returns or throws, so it
            // covers exactly one promoter run.
            using (SubscribeTo(_promoter))
            {
                _promoter.Run();
            }
            // Always reports success once Run returns; a failure in Run reaches the caller only as
            // an exception.
            return true;
        }

        [ExcludeFromCodeCoverage]
        private static InstancePackagePromoter CreatePromoterFromConfig(
            IInterconnectInstanceActivatorConfiguration configuration,
            bool isOutOfService)
        {
            // This runs inside the constructor chain before any constructor body, so this is the
            // first place a null configuration can be rejected; without it the property reads
            // below would throw NullReferenceException.
            if(configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            // Most values come straight from configuration, and isOutOfService becomes
            // ServerIsInMaintenanceMode. The trace-file permission message mode and the
            // BelowNormal process priority are fixed here and are not taken from configuration.
            return new InstancePackagePromoter(new InstancePackagePromoterInput
            {
                Website = configuration.Website,
                VersionIndependentInstanceName = configuration.InstanceName,
                VersionedInstanceName = configuration.VersionedInstanceName,
                IsConfigKuiperManaged = configuration.IsConfigKuiperManaged,
                IsChroniclesConfigured = configuration.IsChroniclesConfigured,
                ServerIsInMaintenanceMode = isOutOfService,
                IsMcm = configuration.IsMcm,
                TraceFilePermissionMessages = TraceFileDirectoryPermissionMessages.UseFirstInstanceOnly,
                ProcessPriority = ProcessPriorityClass.BelowNormal
            });
        }
    }
}
