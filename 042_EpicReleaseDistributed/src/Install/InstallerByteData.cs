using Epic.Release.Distributed.RunContext;
using Epic.Release.Security;
using Epic.Release.Versioning;
using System;

namespace Epic.Release.Distributed.Install
{
    /// <summary>
    /// Input for running an agent install.
    /// </summary>
    public interface IInstallExecuterInput
    {
        /// <summary>
        /// Gets the deployment version associated with the client installation.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        Version Version { get; }

        /// <summary>
        /// Gets the drive where the agent should be installed.
        /// </summary>
        System.IO.DriveInfo Drive { get; }

        /// <summary>
        /// Gets the client build version.
        /// </summary>
        /// <value>
        /// The client build version.
        /// </value>
        string SourceRevision { get; }

        /// <summary>
        /// Gets which operational mode the agent should be ran in
        /// </summary>
        /// <value>
        /// The RunType for the agent's operational mode
        /// </value>
        RunType? RunType { get; }

        /// <summary>
        /// Gets the activation key.
        /// </summary>
        /// <value>
        /// The activation key.
        /// </value>
        byte[] ActivationKey { get; }

        /// <summary>
        /// Gets the public key for ecsm.
        /// </summary>
        /// <value>
        /// The public key.
        /// </value>
        byte[] EcsmPublicKey { get; }

        /// <summary>
        /// Gets the download endpoint for ecsm.
        /// </summary>
        /// <value>
        /// The ecsm.
        /// </value>
        Uri EcsmUrl { get; }

        /// <summary>
        /// Gets the MachineGuid if specified.
        /// </summary>
        /// <value>
        /// The MachineGuid if specified. Otherwise guid-empty.
        /// </value>
        Guid MachineGuid { get; }

        /// <summary>
        /// Gets the image type.
        /// If no image type is provided on the command line, Physical is set as the default image type.
        /// </summary>
        /// <value>
        /// The image type.
        /// </value>
        Settings.MachineImageType ImageType { get; set; }

        /// <summary>
        /// Gets the find and replaces hostname
        /// </summary>
        /// <value>
        /// The hostname.
        /// </value>
        string PersistentHostname { get; set; }        
    }

    /// <summary>
    /// Enum represting each flag associated with
    /// the basic install command 
    /// </summary>
    public enum InstallFlags
    {
        /// <summary>
        /// If default settings are provided for the values described below
        /// this flag indicates that the default value should be used instead
        /// of throwing an error.
        /// </summary>
        D = 0,

        /// <summary>
        /// Flag indicative of the agent build version.
        /// </summary>
        [ArgumentParsing.ArgumentDefinition(typeof(ArgumentDefinitions.InstallVersion))]
        V = 4,

        /// <summary>
        /// Flag indicating the drive on which to install the agent, meaning
        /// C:\ will install to %SYSTEMDRIVE% and D:\ will install to the D drive.
        /// </summary>
        [ArgumentParsing.ArgumentDefinition(typeof(ArgumentDefinitions.InstallDrive))]
        I = 1,

        /// <summary>
        /// The explicit value, not the position, identifies each flag. V = 4 is declared before I =
        /// 1, so keep every value unique when adding flags.
        /// </summary>
        X = 2,

        /// <summary>
        /// Like X, this flag carries no ArgumentDefinition attribute, unlike the flags documented
        /// around it.
        /// </summary>
        F = 3,

        /// <summary>
        /// Flag indicative of the internal version.
        /// </summary>
        [ArgumentParsing.ArgumentDefinition(typeof(ArgumentDefinitions.InternalVersion))]
        VI = 5,

        /// <summary>
        /// Flag indicative of the hostname.
        /// </summary>
        [ArgumentParsing.ArgumentDefinition(typeof(ArgumentDefinitions.Hostname))]
        H = 6,

        /// <summary>
        /// Flag indicative of the activation key.
        /// </summary>
        [ArgumentParsing.ArgumentDefinition(typeof(ArgumentDefinitions.ActivationKey))]
        AK = 7,

        /// <summary>
        /// Flag indicative of the public key.
        /// </summary>
        [ArgumentParsing.ArgumentDefinition(typeof(ArgumentDefinitions.PublicKey))]
        PK = 8,

        /// <summary>
        /// Has no ArgumentDefinition attribute, unlike AK, PK and G beside it.
        /// </summary>
        S = 9,

        /// <summary>
        /// Flag indicative of the machine guid.
        /// </summary>
        [ArgumentParsing.ArgumentDefinition(typeof(ArgumentDefinitions.MachineGuid))]
        G = 10,

        /// <summary>
        /// Flag indicative of the image type.
        /// </summary>
        [ArgumentParsing.ArgumentDefinition(typeof(ArgumentDefinitions.ImageType))]
        IT = 11,

        /// <summary>
        /// NPS, GA, NPP and NPD carry no ArgumentDefinition attribute, unlike PN.
        /// </summary>
        NPS = 12,

        /// <summary>
        /// Value 13 sits between NPS and PN; values run without gaps from 0 to 16.
        /// </summary>
        GA = 13,

        /// <summary>
        /// Flag indicative of the persistent name.
        /// </summary>
        [ArgumentParsing.ArgumentDefinition(typeof(ArgumentDefinitions.PersistentName))]
        PN = 14,

        /// <summary>
        /// Unlike the flags around it, this one has no ArgumentDefinition attribute.
        /// </summary>
        NPP = 15,

        /// <summary>
        /// Flag indicative of a non-persistent image's delete request.
        /// </summary>
        NPD = 16,

        /// <summary>
        /// Run at the console, logging to it as well.
        /// </summary>
        Console = 17,

        /// <summary>
        /// Skip the non-persistent machine's read/write prompt.
        /// </summary>
        DebugLogging = 18,

        /// <summary>
        /// Run as the non-persistent (VDI) task.
        /// </summary>
        RunNonPersistentServiceTask = 19,

        /// <summary>
        /// Run as the Windows service; the service name given as an argument stands for it.
        /// </summary>
        RunServiceTask = 20
    }
}
