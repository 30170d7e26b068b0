using System.Collections.Generic;

namespace Epic.Release.Distributed.Versioning
{
    /// <summary>
    /// Set of user-specified properties for an <see cref="CheckEnvironmentMajorVersionOperation" />.
    /// </summary>
    public interface ICheckEnvironmentMajorVersionConfiguration
    {
        /// <summary>
        /// Gets the collection of environments to map the expected Kuiper major version.
        /// </summary>
        IReadOnlyCollection<IExpectedEnvironmentMajorVersion> ExpectedEnvironmentMajorVersions { get; }
    }
}
