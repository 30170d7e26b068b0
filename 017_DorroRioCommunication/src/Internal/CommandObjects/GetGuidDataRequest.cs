using System.Collections.Generic;
using System.Runtime.Serialization;

using DorroRio.Communication.Configuration;
using DorroRio.Communication.Security;

namespace DorroRio.Communication.Internal.CommandObjects
{
    /// <summary>
    /// Request holding the client guids whose data should be retrieved.
    /// </summary>
    [DataContract]
    public class GetGuidDataRequest
    {
        #region Public Properties

        /// <summary>
        /// Property returning collection of guids (strings)
        /// </summary>
        [DataMember]
        public IEnumerable<string> ClientGuids { get; set; }

        #endregion
    }
}
