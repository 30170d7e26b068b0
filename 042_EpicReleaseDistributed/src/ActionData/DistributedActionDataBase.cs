using System;
using DorroRio.Serialization;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Base for all data transfer objects that transmit parameters to Satellite
    /// </summary>
    [Serializable]
    [Obsolete("Don't inherit from this anymore")]
    public class DistributedActionDataBase : IDistributedActionData
    {

        /// <summary>
        /// This is the UUID for the error that will occur when a minor, unexpected issue occurs.  Sort of a general one to use "just in case" while it's in development, but as soon as you have landed upon another error it should be used instead of this.
        /// </summary>
        [Obsolete("The default error id is being phased out")]
        public string DefaultErrorId { get; set; } = "42000";

        /// <summary>
        /// This is the API error UUID for that has a long error code that will occur when a minor, unexpected issue occurs.  Sort of a general one to use "just in case" while it's in development, but as soon as you have landed upon another error it should be used instead of this.
        /// </summary>
        [Obsolete("The default error id is being phased out")]
        public string DefaultLongErrorId { get; set; } = "DistributedActionError";
    }
}
