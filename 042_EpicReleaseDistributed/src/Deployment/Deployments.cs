using Epic.Release.Data;
using Epic.Release.IO;
using Epic.Release.Security;
using Epic.Release.Distributed.IO;
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Deployment
{
    /// <summary>
    /// A configuration used to make a feature package
    /// </summary>
    public interface IFeaturePackageConfiguration
    {
        /// <summary>
        /// Configuration settings for feature check.
        /// </summary>
        SerializedBuilderSpecification FeatureCheckConfiguration { get; }
    }

    /// <summary>
    /// A configuration used to make an MSI package
    /// </summary>
    public interface IMsiPackageConfiguration : IFeaturePackageConfiguration
    {
        /// <summary>
        /// Name of .MSI file
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Gets the hash of the .MSI file
        /// </summary>
        string FileHash { get; }

        /// <summary>
        /// Gets the product ID of the .MSI
        /// </summary>
        Guid ProductCode { get; }

        /// <summary>
        /// Gets the package ID of the .MSI.
        /// </summary>
        Guid? PackageCode { get; }

        /// <summary>
        /// Determines whether [is third party].
        /// </summary>
        bool IsThirdParty { get; }

        ///<summary>
        /// Dictionary of Property Names and Values to Install a Package With.
        ///</summary>
        IReadOnlyDictionary<string, string> Properties { get; }

        /// <summary>
        /// Gets the required features
        /// </summary>
        IReadOnlyCollection<string> RequiredFeatures { get; }

        /// <summary>
        /// Gets the max wait time in minutes.
        /// </summary>
        /// <value>
        /// The max wait time in minutes.
        /// </value>
        int? MaxWaitTimeInMinutes { get; }
    }

    /// <summary>
    /// A configuration used to make an EXE package
    /// </summary>
    public interface IExeFeaturePackageConfiguration : IFeaturePackageConfiguration
    {
        /// <summary>
        /// Name of executable file
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Gets the hash of the .EXE file
        /// </summary>
        string FileHash { get; }

        /// <summary>
        /// Gets the hash algorithm type being used: Contains all aspects of the algorithm used for hashing
        /// </summary>
        HashAlgorithmType HashAlgorithm { get; }

        ///<summary>
        /// Gets the static arguments to pass to the executable.
        ///</summary>
        IReadOnlyCollection<string> StaticArguments { get; }

        ///<summary>
        /// Gets the dynamic arguments, a distributed set of registry values and file directories, to pass to the executable
        ///</summary>
        IReadOnlyCollection<IDistributedFileInfo> DynamicArguments { get; }

        /// <summary>
        /// Gets the process timeout in seconds.
        /// </summary>
        int ProcessTimeoutInSeconds { get; }

        /// <summary>
        /// Determines whether or not IIS should be reset once the executable has returned (regardless of success or failure).
        /// </summary>
        /// <remarks>
        /// Defaults to disabled if not set.
        /// </remarks>
        bool ShouldResetIis { get; }
    }
}
