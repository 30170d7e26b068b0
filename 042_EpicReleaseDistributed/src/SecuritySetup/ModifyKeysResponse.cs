namespace Epic.Release.Distributed.SecuritySetup
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the response to a request to modify keys.
    /// </summary>
    [DataContract]
    public class ModifyKeysResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether the keys were modified successfully.
        /// </summary>
        [DataMember]
        public bool Success { get; set; }

        /// <summary>
        /// Gets or sets the error information if something went wrong.
        /// </summary>
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
