using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Parameters used when communicating with the globalization provider in Interconnect.
    /// </summary>
    [DataContract]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class InternationalizationProviderArgs
    {
        /// <summary>
        /// Forces direct loading of the country XML rather than loading compiled data from run time
        /// </summary>
        /// <remarks>
        /// Added as a fix for PBX compatibility in release 103. The runtime code we load was compiled using the primary country (e.g. US)
        /// and if a specified culture is incompatible (certain offshore countries...) then the xml returned would equate to that of the
        /// primary country.
        ///
        /// Adding this bool to the args contract as a hack to signal loading from a direct https request rather than the runtime API. 
        /// 
        /// This is not a long term solution and will not directly solve a potential issue with per-user globalization settings due to 
        /// caching
        ///  </remarks>
        [DataMember]
        public bool LoadDirectXML { get; set; }
    }
}
