// Response of DorroRio.Control.Logout, which Connection.Logout reads:
// the server's logs of the ended session, returned when the request asks for a trace on errors.
using System.ComponentModel;

namespace DorroRio.Communication.Internal.CommandObjects
{
    [DataContract]
    internal sealed class LogoutResponse
    {
        [DataMember, EditorBrowsable(EditorBrowsableState.Advanced)]
        public string AuditBatchLog { get; set; }

        [DataMember, EditorBrowsable(EditorBrowsableState.Advanced)]
        public string GlobalLog { get; set; }

        [DataMember, EditorBrowsable(EditorBrowsableState.Advanced)]
        public string LockLog { get; set; }
    }
}
