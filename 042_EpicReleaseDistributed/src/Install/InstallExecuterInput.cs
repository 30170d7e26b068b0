using System;
using Epic.Release.Distributed.Settings;
using Epic.Release.IO;
using System.IO;

namespace Epic.Release.Distributed.Install
{
    /// <summary>
    /// Input of the installation. Captures all information that the underlying installation executer understands regarding the installation.
    /// </summary>
    internal class InstallExecuterInput : IInstallExecuterInput
    {
        private System.Version _version;
        private RunType? _runType;

        /// <summary>
        /// Optional (can be "").
        /// 
        /// The source revision (ex: "XYZ" in "2016.1.XYZ") associated with the installation!
        /// </summary>
        public string SourceRevision
        {
            get;
            set;
        }
            = string.Empty;

        /// <summary>
        /// Both setters validate, so the constructor throws for a null version or an undefined run
        /// type.
        /// </summary>
        public InstallExecuterInput(System.Version version, RunType? runType)
        {
            Version = version;
            RunType = runType;
        }

        /// <summary>
        /// Required.
        /// 
        /// The version associated with the installation! If null value is provided, System.ArgumentNullException will be thrown.
        /// </summary>
        public System.Version Version
        {
            get
            {
                return _version;
            }

            set
            {
                _version = value ?? throw new System.ArgumentNullException(nameof(Version));
            }
        }

        /// <summary>
        /// Optional (null).
        /// 
        /// The drive to install the satellite on from where it was installed previously or on installation with custom path,
        /// where the program files, scheduled task, registry information, and encrypted registry information will live.
        /// </summary>
        public System.IO.DriveInfo Drive { get; set; }

        /// <summary>
        /// Optional (null).
        /// 
        /// Indicates how the satellite runs. A value that is not defined will cause a System.ArgumentOutOfRangeException.
        /// </summary>
        public RunType? RunType
        {
            get
            {
                return _runType;
            }

            set
            {
                // Null is allowed and keeps the stored run type on install. A cast such as
                // (RunType)99 is rejected.
                if(value != null && !Enum.IsDefined(typeof(RunType), value.Value))
                {
                    throw new ArgumentOutOfRangeException("value", "Value is not defined");
                }

                _runType = value;
            }
        }
        
        /// <summary>
        /// Required.
        /// 
        /// The activation key used to authenticate upon registration with Kuiper.
        /// </summary>
        public byte[] ActivationKey
        {
            get;
            set;
        }

        /// <summary>
        /// Optional (null).
        /// 
        /// The public key provided by Kuiper to authenticate with Kuiper.
        /// </summary>
        public byte[] EcsmPublicKey
        {
            get;
            set;
        }

        /// <summary>
        /// Optional (null).
        /// 
        /// The URL of the Kuiper
        /// </summary>
        public Uri EcsmUrl
        {
            get;
            set;
        }

        /// <summary>
        /// Sent as the requested machine GUID before registration; it is Guid.Empty if never set.
        /// </summary>
        public Guid MachineGuid
        {
            get;
            set;
        }

        /// <summary>
        /// The default value means no image info is saved during activation.
        /// </summary>
        public MachineImageType ImageType
        {
            get;
            set;
        }

        /// <summary>
        /// Handed to RegistrationModule during activation.
        /// </summary>
        public string PersistentHostname
        {
            get;
            set;
        }
    }
}
