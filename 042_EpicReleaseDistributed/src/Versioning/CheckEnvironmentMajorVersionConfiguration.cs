using System.Collections.Generic;

namespace Epic.Release.Distributed.Versioning
{
    /// <summary>
    /// Implementation of <see cref="ICheckEnvironmentMajorVersionConfiguration"/> that serves as a set of user-specified properties
    ///     used in the <see cref="CheckEnvironmentMajorVersionOperation"/>.
    /// </summary>
    public class CheckEnvironmentMajorVersionConfiguration : ICheckEnvironmentMajorVersionConfiguration
    {
        /// <summary>
        /// The explicit interface member exposes the settable array as a read-only collection. A
        /// null array makes the operation throw when it reads the list.
        /// </summary>
        IReadOnlyCollection<IExpectedEnvironmentMajorVersion> ICheckEnvironmentMajorVersionConfiguration.ExpectedEnvironmentMajorVersions => ExpectedEnvironmentMajorVersions;

        /// <summary>
        /// A list of expected environment major versions, where the key is the environment ID and the value is the major version it is expected to be running.
        /// </summary>
        public ExpectedEnvironmentMajorVersion[] ExpectedEnvironmentMajorVersions { get; set; }
    }
}
