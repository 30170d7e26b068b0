/*
 * Adds no members of its own and carries only what ECFResponse defines.
 */
using DorroRio;
using DorroRio.Security;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class SignalRAuthorizeTopicResponse : ECFResponse, INotifyPropertyChanged
    {

    }
}
