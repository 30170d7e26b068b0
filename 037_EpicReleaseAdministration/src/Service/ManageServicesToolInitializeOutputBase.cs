using System.Collections.Generic;

namespace Epic.Release.Administration.Service
{
    /// <inheritdoc cref="IManageServicesToolInitializeOutput" />
    public class ManageServicesToolInitializeOutputBase : IManageServicesToolInitializeOutput
    {
        /// <inheritdoc cref="IManageServicesToolInitializeOutput.Services" />
        public IReadOnlyList<ServiceStatusInfo> Services { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ManageServicesToolInitializeOutputBase"/> class.
        /// </summary>
        /// <param name="services">The information on the uploaded Services.</param>
        public ManageServicesToolInitializeOutputBase(List<ServiceStatusInfo> services)
        {
            // The caller's list is stored by reference, not copied, so later changes to it show
            // through Services. A null list is stored as null.
            Services = services;
        }
    }
}
