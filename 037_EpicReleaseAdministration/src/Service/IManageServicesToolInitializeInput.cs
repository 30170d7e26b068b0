using System.Collections.Generic;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Initialize input for manage service tool
    /// </summary>
    public interface IManageServicesToolInitializeInput
    {
        /// <summary>
        /// Server Id
        /// </summary>
        int ServerId { get; }

        /// <summary>
        /// Server name
        /// </summary>
        string Server { get; }

        /// <summary>
        /// Services name
        /// </summary>
        IEnumerable<string> Services { get; }
    }
}
