using Epic.Release.Service;
using System;
using System.IO;

namespace Epic.Release.Distributed.RunContext.Service
{
    /// <summary>
    /// Interface that defines a contract for the panoramic service controller
    /// </summary>
    public interface IDistributedServiceController : IExtendedServiceController, IDisposable
    {
        /// <summary>
        /// Create a service with the default configured name,
        /// using the specified executable file.
        /// </summary>
        /// <param name="executable">
        /// The executable file.
        /// </param>
        /// <param name="description">
        /// A string containing the service description the create.
        /// </param>
        void Create(FileInfo executable, string description);

        /// <summary>
        /// Reads the service's state again.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Deletes this service.
        /// </summary>
        void Delete();

        void UpdateBinPath(FileInfo executable, System.Collections.Generic.IEnumerable<string> args);
    }
}
