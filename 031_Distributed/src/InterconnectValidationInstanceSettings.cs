namespace Epic.EnterpriseServices.Distributed
{
    /// <summary>
    /// Represents the settings of an Interconnect instance for validations with the Validation Framework.
    /// </summary>
    public class InterconnectValidationInstanceSettings
    {
        /// <summary>
        /// Gets or sets the name of the instance.
        /// </summary>
        /// <value>The name of the instance.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets if the instance can use the new Interconnect endpoint.
        /// </summary>
        /// <value>If the instance can use the new Interconnect endpoint.</value>
        public bool CanUseNewEndpoint { get; set; }
    }
}
