/*
 * Data contract with one flag that tells whether the environment is a shadow environment.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.EnvironmentInformation
{
    [DataContract, Serializable]
    public class IsShadowEnvironmentResponse
    {
        [DataMember]
        public bool IsShadowEnvironment { get; set; }
    }
}
