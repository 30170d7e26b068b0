/*
 * Pairs a web application name with its website name for binary and data-contract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.Release.Administration.Web
{
    [Serializable]
    [DataContract]
    public class WebApplicationWebsiteModel
    {
        [DataMember]
        public string WebApplicationName { get; set; }

        [DataMember]
        public string Website { get; set; }


    }
}
