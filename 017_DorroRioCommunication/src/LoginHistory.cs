/*
 * Carries a login date as text and a failed-attempt count, both data contract members, and is
 * marked serializable.
 */
using System;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    [Serializable]
    [DataContract]
    public sealed class LoginHistory
    {
        [DataMember]
        public string LoginDate { get; internal set; }

        [DataMember]
        public int FailedLoginAttempts { get; internal set; }
    }
}
