/*
 * Holds the runtime section of the distributed settings: two endpoint URI lists plus run type,
 * image type, installer log modes, check-in values and feature flags. DistributedSettingsProcessor
 * writes some of these to the registry and stores the rest through Runtime and ImageInfo.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Epic.Release.Extensions;
using Microsoft.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.Settings
{
    [DataContract]
    public class DistributedRuntimeSettings
    {
        private List<Uri> _internalHostnames;
        private List<Uri> _externalEndpoints;

        /// <summary>
        /// Starts both lists empty, so the getters return empty views until a setter runs.
        /// </summary>
        public DistributedRuntimeSettings()
        {
            _internalHostnames = new List<Uri>();
            _externalEndpoints = new List<Uri>();
        }

        [DataMember]
        public IReadOnlyList<Uri> InternalHostnames
        {
            get => _internalHostnames.AsReadOnly();
            // Each set swaps in a new list filled through AddAndThrowNulls. Read-only views taken
            // earlier keep showing the old list.
            set
            {
                _internalHostnames = new List<Uri>();
                _internalHostnames.AddAndThrowNulls(value);
            }
        }

        [DataMember]
        public IReadOnlyList<Uri> ExternalEndpoints
        {
            get => _externalEndpoints.AsReadOnly();
            set
            {
                _externalEndpoints = new List<Uri>();
                _externalEndpoints.AddAndThrowNulls(value);
            }
        }

        [DataMember]
        public RunType RunType { get; set; }

        [DataMember]
        public MachineImageType ImageType { get; set; }

        /// <summary>
        /// The processor stores this value in the registry as its integer value.
        /// </summary>
        [DataMember]
        public InstallLogModes WindowsInstallerLogModes { get; set; }

        [DataMember]
        public int CheckInInterval { get; set; }

        [DataMember]
        public bool UseCheckInCounters { get; set; }

        [DataMember]
        public bool EnableMeteredConnectionDownloads { get; set; }

        [DataMember]
        public bool EnableApplicationInventory { get; set; }

        [DataMember]
        public bool ShouldRunSystemInformationAdHoc { get; set; }

        [DataMember]
        public bool EnableAutomaticMachineNameSync { get; set; }
    }
}
