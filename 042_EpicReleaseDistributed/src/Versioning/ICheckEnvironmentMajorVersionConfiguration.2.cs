using Epic.Release.Versioning;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Versioning
{
    /// <summary>
    /// Each environment is identified by both name and id, paired with the MajorVersion expected on
    /// it.
    /// </summary>
    public interface IExpectedEnvironmentMajorVersion
    {
        /// <summary>
        /// This property gets the name of the environment that has the given major version.
        /// </summary>
        string EnvironmentName { get; }

        /// <summary>
        /// This property gets the id of the environment that has the given major version.
        /// </summary>
        int EnvironmentId { get; }

        /// <summary>
        /// This property gets the major version that is expected to be running on the given environment.
        /// </summary>
        MajorVersion ExpectedVersion { get; }
    }

    /// <summary>
    /// Read-only collection covering only the environments whose major version is checked.
    /// </summary>
    public interface ICheckEnvironmentMajorVersionConfiguration
    {
        /// <summary>
        /// This property gets all environments that we care about major versions
        /// </summary>
        IReadOnlyCollection<IExpectedEnvironmentMajorVersion> ExpectedEnvironmentMajorVersions { get; }
    }
}
