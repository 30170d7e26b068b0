using System.Collections.Generic;

namespace Epic.Release.Administration.Service
{
    /// <inheritdoc cref="IManageServicesToolInitializeInput" />
    public class ManageServicesToolInitializeInputBase : IManageServicesToolInitializeInput
    {
        /// <inheritdoc cref="IManageServicesToolInitializeInput.ServerId" />
        public int ServerId { get; set; }

        /// <inheritdoc cref="IManageServicesToolInitializeInput.Server" />
        public string Server { get; set; }

        /// <inheritdoc cref="IManageServicesToolInitializeInput.Services" />
        public IEnumerable<string> Services { get; set; }
    }
}
