namespace DorroRio.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// This is populated by the logon code when the user is perimeter authorized but not registered
    /// To give user an option to register themselves on the Access request web page. 
    /// </summary>
    [Serializable]
    [DataContract]
    public class AccessRequestPageInfo
    {
        /// <summary>
        /// This is an Access Requesting Web page path
        /// </summary>
        [DataMember]
        public string AccessRequestPagePath { get; set; }

        /// <summary>
        /// This is used to pass User External ID over a URL query string
        /// </summary>
        [DataMember]
        public string UserExternalID { get; set; }

        /// <summary>
        /// App name on First report group
        /// </summary>
        [DataMember]
        public string AppName { get; set; }

        /// <summary>
        /// App description of Appname
        /// </summary>
        [DataMember]
        public string AppDescription { get; set; }

        /// <summary>
        /// Available report groups that can be requested by a non-registered user
        /// </summary>
        [DataMember]
        public List<int> RequestableRptGrps { get; set; }

        /// <summary>
        /// App descriptions of all requestable report groups
        /// </summary>
        [DataMember]
        public List<string> RptGrpDescriptions { get; set; }
        
        /// <summary>
        /// These correspond to Access Type system lookup table 80055.
        /// </summary>
        [DataMember]
        public RequestPageType RequestPageType { get; set; }
        
        /// <summary>
        /// The disambiguation article's link (if any), for accesses that support one.
        /// </summary>
        [DataMember]
        public string DisambiguationArticleLink { get; set; }

        /// <summary>
        /// The date that the pending request is for.
        /// </summary>
        [DataMember]
        public string PendingRequestDate { get; set; }

        /// <summary>
        /// Copy constructor.  Performs a deep copy of an AccessRequestPageInfo.
        /// </summary>
        /// <param name="other">The AccessRequestPageInfo to copy from.</param>
        public AccessRequestPageInfo(AccessRequestPageInfo other)
        {
            // A null source yields an object with every property at its default, including null
            // lists.
            if (other == null)
            {
                return;
            }

            // Strings are immutable, so sharing these references is enough for a deep copy.
            this.AccessRequestPagePath = other.AccessRequestPagePath;
            this.UserExternalID = other.UserExternalID;
            this.AppName = other.AppName;
            this.AppDescription = other.AppDescription;
            // Both lists are copied into new lists, so adding or removing entries on the copy
            // leaves the source untouched. A null list stays null rather than becoming an empty
            // list.
            if (other.RequestableRptGrps != null)
            {
                this.RequestableRptGrps = new List<int>(other.RequestableRptGrps);
            }
            if (other.RptGrpDescriptions != null)
            {
                this.RptGrpDescriptions = new List<string>(other.RptGrpDescriptions);
            }
            this.RequestPageType = other.RequestPageType;
            // The remaining members are copied by assignment, the same way as the strings above.
            this.DisambiguationArticleLink = other.DisambiguationArticleLink;
            this.PendingRequestDate = other.PendingRequestDate;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AccessRequestPageInfo()
        {
        }

    }
}
