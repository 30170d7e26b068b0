/*
 * Data-contract logout message made of three boolean flags. The constructor assigns nothing, so
 * each flag is false unless the sender sets it.
 */
using System.ComponentModel;

namespace DorroRio.Communication.Internal.CommandObjects
{
    [DataContract]
    internal sealed class LogoutRequest
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public LogoutRequest()
        {
        }

        [DataMember,
         EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsBackgroundUser { get; set; }

        [DataMember,
         EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool PooledInteractiveLogout { get; set; }

        [DataMember,
         EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool MakeTraceOnErrors { get; set; }
    }
}
