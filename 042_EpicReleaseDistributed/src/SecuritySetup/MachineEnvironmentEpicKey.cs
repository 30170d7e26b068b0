namespace Epic.Release.Distributed.SecuritySetup
{
    using System;

    /// <summary>
    /// Represents a public key for a machine's environment, along with some additional information.
    /// </summary>
    public class MachineEnvironmentEpicKey
    {
        /// <summary>
        /// Gets or sets the environment id for the environment to rotate key.
        /// </summary>
        public int EnvironmentId { get; set; }

        /// <summary>
        /// Gets or sets the EpicKey Guid that is currently on the machine.
        /// </summary>
        public Guid KeyGuid { get; set; }

        /// <summary>
        /// Gets or sets the public key.
        /// </summary>
        public string PublicKey { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the key was successfully
        /// saved on the machine's registry.
        /// </summary>
        public bool Saved { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether this key needs to be rotated.
        /// </summary>
        public bool Rotate { get; set; } = false;
    }
}
