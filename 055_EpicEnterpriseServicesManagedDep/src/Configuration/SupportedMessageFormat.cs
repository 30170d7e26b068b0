using System;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// The supported messageformats for this instance.
    /// Add new values that actually are supported at the end of the list only.  Use serialized strings and recognize the value changes.
    /// The serialized values are what is deployed instance to instance.
    /// </summary>
    [Serializable]
    public enum SupportedMessageFormat
    {
        /// <summary>
        /// This message format was the first and only message format for a long time.
        /// </summary>
        SOAP11 = 0,

        /// <summary>
        /// This message format is fairly new and extends the SOAP11 feature to support Unicode within a soap request and response.
        /// </summary>
        SOAP12 = 1
    }
}
