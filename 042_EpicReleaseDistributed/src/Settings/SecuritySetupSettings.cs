namespace Epic.Release.Distributed.Settings
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents a set of security setup settings.
    /// </summary>
    [DataContract]
    public class SecuritySetupSettings
    {
        /// <summary>
        /// Gets or sets a value specifying whether the EpicKey changes should be enabled.
        /// </summary>
        [DataMember]
        public bool EpicKeyChangesEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether or not the satellite flow is a parent Image.
        /// </summary>
        [DataMember]
        public bool IsParentImage { get; set; }
    }
}
