using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Contains information pertaining to the security templates for a user.
    /// </summary>
    [DataContract]
    public sealed class SecurityTemplatesResult
    {
        /// <summary>
        /// Gets the available multiple security templates that are available for a user.
        /// </summary>
        [DataMember]
        public List<SecurityTemplate> AvailableTemplates { get; internal set; }

        /// <summary>
        /// Gets the last template that was used when logging in according to the token timing
        /// </summary>
        [DataMember]
        public SecurityTemplate LastTemplate { get; internal set; }

        /// <summary>
        /// Gets the default security template for the user.
        /// </summary>
        [DataMember]
        public SecurityTemplate DefaultTemplate { get; internal set; }
    }
}
