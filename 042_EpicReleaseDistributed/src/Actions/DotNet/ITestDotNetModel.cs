using System;

namespace Epic.Release.Distributed.Actions.DotNet
{
    /// <summary>
    /// Object for the data that is used to test scripts, exes and/or msi packages
    /// </summary>
    public interface ITestDotNetModel
    {
        /// <summary>
        /// Gets the minimum version of the file
        /// </summary>
        Version MinimumVersion { get; }

        /// <summary>
        /// Gets the release number of the file
        /// </summary>
        int ReleaseNumber { get; }
    }
}
