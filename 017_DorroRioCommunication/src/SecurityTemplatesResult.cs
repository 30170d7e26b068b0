/*
 * Groups a list of available security templates with a last and a default template, each a data
 * contract member with an internal setter.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    [DataContract]
    public sealed class SecurityTemplatesResult
    {
        [DataMember]
        public List<SecurityTemplate> AvailableTemplates { get; internal set; }

        [DataMember]
        public SecurityTemplate LastTemplate { get; internal set; }

        [DataMember]
        public SecurityTemplate DefaultTemplate { get; internal set; }
    }
}
