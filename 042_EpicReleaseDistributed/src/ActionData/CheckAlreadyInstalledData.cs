using System;
using DorroRio.Serialization;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Versioning;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Data transfer object for if the client should check if a package is already installed, and if so, whether the version matches a passed in file
    /// </summary>
    [Serializable]
    public class CheckAlreadyInstalledData
    {
        /// <summary>
        /// The expected version of the package for already installed check
        /// </summary>
        public PackageVersion ExpectedVersion { get; set; }

        /// <summary>
        /// The name of the registry key that will be updated with the value of the installed version if the install was successful
        /// </summary>
        public string KeyToUpdate { get; set; }

        /// <summary>
        /// The id of the application
        /// </summary>
        public Application AppId { get; set; }

        /// <summary>
        /// Whether or not to check for an already installed version of the package
        /// </summary>
        public bool CheckIfAlreadyInstalled { get; set; }
    }
}
