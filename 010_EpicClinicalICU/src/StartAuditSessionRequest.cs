/*
 * Empty request that sends only what ECFRequest defines, as a data contract.
 */
using DorroRio;
using DorroRio.Security;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class StartAuditSessionRequest : ECFRequest, INotifyPropertyChanged
    {
    }
}
