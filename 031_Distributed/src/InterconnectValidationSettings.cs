using System.Collections.Generic;

namespace Epic.EnterpriseServices.Distributed
{
    /// <summary>
    /// Represents Interconnect specific settings for the Validation Framework.
    /// </summary>
    public class InterconnectValidationSettings
    {
        /// <summary>
        /// Constructs the <see cref="InterconnectValidationSettings"/>.
        /// </summary>
        /// <param name="instances">Interconnect instance settings.</param>
        /// <param name="website">The web site where the instance resides.</param>
        /// <param name="isMCM">Designation of the topology is a multiple content machine or another topology.</param>
        public InterconnectValidationSettings(IEnumerable<InterconnectValidationInstanceSettings> instances, 
            string website, 
            bool isMCM)
        {
            // Instances is kept as given and not copied; an enumerable that is lazy is
            // re-enumerated each time validations are produced.
            Instances = instances;
            IsMCM = isMCM;
            Website = website;
        }

        /// <summary>
        /// Gets the instances for an Interconnect topology.
        /// </summary>
        /// <value>The instances for an Interconnect topology.</value>
        public IEnumerable<InterconnectValidationInstanceSettings> Instances { get; }

        /// <summary>
        /// Gets the designation of the topology is a multiple content machine or another topology.
        /// </summary>
        /// <value>The designation of the topology is a multiple content machine or another topology.</value>
        public bool IsMCM { get; }

        /// <summary>
        /// Gets the web site where the instance resides.
        /// </summary>
        /// <value>The web site where the instance resides.</value>
        public string Website { get; }
    }
}
