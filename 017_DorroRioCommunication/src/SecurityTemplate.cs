/*
 * A security template record with its record id and display name as text, marked serializable and
 * a data contract.
 */
using System;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    [Serializable]
    [DataContract]
    public class SecurityTemplate
    {
        [DataMember]
        public string RecordId { get; set; }

        [DataMember]
        public string DisplayName { get; set; }
    }
}
