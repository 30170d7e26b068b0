namespace DorroRio.Communication
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Class used to pass back data about an active session.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ActiveSessionDetail
    {
        ///<summary>
        /// A detail
        ///</summary>
        [DataMember]
        public string Detail
        {
            // Member names default to the property names in the data contract, so renaming Detail
            // or ProcessID changes the serialized form.
            get;
            set;
        }

        ///<summary>
        /// Process ID
        ///</summary>
        [DataMember]
        public string ProcessID
        {
            get;
            set;
        }
    }
}
