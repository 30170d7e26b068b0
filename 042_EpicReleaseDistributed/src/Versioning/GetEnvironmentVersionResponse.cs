using System.Collections.Generic;
using Epic.Release.Versioning;

namespace Epic.Release.Distributed.Versioning
{
    /// <summary>
    /// A response from the Get Environment Version endpoint.
    /// </summary>
    public class GetEnvironmentVersionResponse
    {
        /// <summary>
        /// A map where the key is the environment ID and the value is the Kuiper major version of the environment.
        /// </summary>
        public IDictionary<int, MajorVersion> EnvironmentToMajorVersionMap { get; set; }
    }
}
