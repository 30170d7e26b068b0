// ReSharper disable All

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Holds the deployment entries read from and written to the file named by ConfigFile. Two
    /// instances are equal by list content, not by reference.
    /// </summary>
    [Serializable]
    [XmlRootAttribute("epic.enterpriseservices.deployments", IsNullable=false)]
    public class DeploymentsXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// Each &lt;deployment&gt; inside &lt;deploymentsMap&gt; becomes one DeploymentEntry. The
        /// initializer gives a new instance an empty array rather than null.
        /// </summary>
        [XmlArray("deploymentsMap")]
        [XmlArrayItem("deployment", typeof(DeploymentsXmlConfig.DeploymentEntry))]
        public DeploymentsXmlConfig.DeploymentEntry[] DeploymentList = new DeploymentsXmlConfig.DeploymentEntry[0];
        
        [Serializable]
        [XmlType("deployment")]
        public class DeploymentEntry {
            
            /// <summary>
            /// Holds the trimmed form of whatever was assigned to ID.
            /// </summary>
            private string _id;
            
            [XmlAttribute("id")]
            public string ID {
                get {
                    return _id;
                }
                // Trimming means an attribute written as id=" a1 " is stored and compared as "a1".
                // Assigning null throws NullReferenceException because Trim is called on the
                // value.
                set {
                    _id = value.Trim();
                }
            }
            
            /// <summary>
            /// Each &lt;type&gt; inside &lt;types&gt; must match one of the XmlEnum names of
            /// SpecialDeploymentType, or XmlSerializer fails the read.
            /// </summary>
            [XmlArray("types")]
            [XmlArrayItem("type", typeof(DeploymentsXmlConfig.DeploymentEntry.SpecialDeploymentType))]
            public DeploymentsXmlConfig.DeploymentEntry.SpecialDeploymentType[] SpecialDeploymentTypes = new DeploymentsXmlConfig.DeploymentEntry.SpecialDeploymentType[0];
            
            [XmlArray("endPoints")]
            [XmlArrayItem("endPoint", typeof(DeploymentsXmlConfig.DeploymentEntry.EndPoint))]
            public DeploymentsXmlConfig.DeploymentEntry.EndPoint[] EndPointsList = new DeploymentsXmlConfig.DeploymentEntry.EndPoint[0];
            
            [Serializable]
            public enum SpecialDeploymentType {
                [XmlEnum("NotificationBroker")]
                NotificationBroker,
                [XmlEnum("ErrorLogger")]
                ErrorLogger,
            }
            
            [Serializable]
            [XmlType("endPoint")]
            public class EndPoint {

                private string _address;
                
                /// <summary>
                /// There is no initializer, so an endpoint without a urlType attribute reads as
                /// Http, the enum's zero value.
                /// </summary>
                [XmlAttribute("urlType")]
                public DeploymentsXmlConfig.DeploymentEntry.UrlType UrlType;

                [XmlAttribute("address")]
                public string Address {
                    get {
                        return _address;
                    }
                    set {
                        _address = value.Trim();
                    }
                }
                
                /// <summary>
                /// Likewise, a missing endPointType attribute reads as Normal.
                /// </summary>
                [XmlAttribute("endPointType")]
                public DeploymentsXmlConfig.DeploymentEntry.EndPointType EndPointType;
                
                public override bool Equals(object other) {
                    // ReSharper disable once MergeCastWithTypeCheck
                    if (other == null) return false;
                    if (GetType() != other.GetType()) return false;
                    DeploymentsXmlConfig.DeploymentEntry.EndPoint serInstance = (DeploymentsXmlConfig.DeploymentEntry.EndPoint)other;
                    
                    if (UrlType != serInstance.UrlType) return false;
                    if (!Epic.Release.Data.EqualityHelper.AreStringsEqual<IEqualityComparer<string>>(StringComparer.OrdinalIgnoreCase, Address, serInstance.Address, true)) return false;
                    if (EndPointType != serInstance.EndPointType) return false;

                    return true;
                }
                
                /// <summary>
                /// Hashes the same three members that Equals compares. Address goes through the
                /// same OrdinalIgnoreCase comparer, so endpoints differing only in address case get
                /// equal hashes. Keep both methods in step if a member is added.
                /// </summary>
                public override int GetHashCode() {
                    return EqualityHelper.CompositeHashCode(
                        UrlType.GetHashCode(),
                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Address),
                        EndPointType.GetHashCode());
                }
            }
            
            [Serializable]
            public enum UrlType {
                [XmlEnum("http")]
                Http,
                [XmlEnum("https")]
                Https,
                [XmlEnum("msmq")]
                Msmq,
            }
            
            [Serializable]
            public enum EndPointType {
                [XmlEnum("normal")]
                Normal,
                [XmlEnum("priority")]
                Priority,
                [XmlEnum("publish")]
                Publish,
            }
            
            /// <summary>
            /// Two entries are equal when their special types and endpoints pass
            /// ConfigurationHelper.HasSameElements and their IDs match under OrdinalIgnoreCase.
            /// Because of the GetType check, an instance of a derived type never equals a plain
            /// DeploymentEntry.
            /// </summary>
            public override bool Equals(object other) {
                // ReSharper disable once MergeCastWithTypeCheck
                if (other == null) return false;
                if (GetType() != other.GetType()) return false;
                DeploymentsXmlConfig.DeploymentEntry serInstance = (DeploymentsXmlConfig.DeploymentEntry)other;
                
                if (!ConfigurationHelper.HasSameElements<DeploymentsXmlConfig.DeploymentEntry.SpecialDeploymentType>(this.SpecialDeploymentTypes, serInstance.SpecialDeploymentTypes)) return false;
                if (!ConfigurationHelper.HasSameElements<DeploymentsXmlConfig.DeploymentEntry.EndPoint>(this.EndPointsList, serInstance.EndPointsList)) return false;
                if (!Epic.Release.Data.EqualityHelper.AreStringsEqual<IEqualityComparer<string>>(StringComparer.OrdinalIgnoreCase, ID, serInstance.ID, true)) return false;

                return true;
            }
            
            /// <summary>
            /// Builds new content comparers on each call. The hash covers the same three members as
            /// Equals, and both arrays are hashed by content rather than by array reference.
            /// </summary>
            public override int GetHashCode() {
                Epic.Release.Data.CollectionContentEqualityComparer<DeploymentsXmlConfig.DeploymentEntry.SpecialDeploymentType[], DeploymentsXmlConfig.DeploymentEntry.SpecialDeploymentType> SpecialDeploymentTypesComparer = new Epic.Release.Data.CollectionContentEqualityComparer<DeploymentsXmlConfig.DeploymentEntry.SpecialDeploymentType[], DeploymentsXmlConfig.DeploymentEntry.SpecialDeploymentType>();
                Epic.Release.Data.CollectionContentEqualityComparer<DeploymentsXmlConfig.DeploymentEntry.EndPoint[], DeploymentsXmlConfig.DeploymentEntry.EndPoint> EndPointsListComparer = new Epic.Release.Data.CollectionContentEqualityComparer<DeploymentsXmlConfig.DeploymentEntry.EndPoint[], DeploymentsXmlConfig.DeploymentEntry.EndPoint>();
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(SpecialDeploymentTypesComparer, SpecialDeploymentTypes),
                    EqualityHelper.SafeGetHashCode(EndPointsListComparer, EndPointsList),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ID));
            }
        }
        
        /// <summary>
        /// Whole-file equality depends only on DeploymentList. ConfigFile is a constant and plays
        /// no part.
        /// </summary>
        public override bool Equals(object other) {
            // ReSharper disable once MergeCastWithTypeCheck
            if (other == null) return false;
            if (GetType() != other.GetType()) return false;
            DeploymentsXmlConfig serInstance = (DeploymentsXmlConfig)other;
            
            if (!ConfigurationHelper.HasSameElements<DeploymentsXmlConfig.DeploymentEntry>(this.DeploymentList, serInstance.DeploymentList)) return false;

            return true;
        }
        
        /// <summary>
        /// XmlIgnore keeps the file name out of the serialized XML. The value is the same for every
        /// instance.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "Deployments.config"; }
        }
        
        /// <summary>
        /// Hashes DeploymentList by content to match Equals, so two configurations loaded from
        /// identical files get the same hash.
        /// </summary>
        public override int GetHashCode() {
            Epic.Release.Data.CollectionContentEqualityComparer<DeploymentsXmlConfig.DeploymentEntry[], DeploymentsXmlConfig.DeploymentEntry> DeploymentListComparer = new Epic.Release.Data.CollectionContentEqualityComparer<DeploymentsXmlConfig.DeploymentEntry[], DeploymentsXmlConfig.DeploymentEntry>();
            return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(DeploymentListComparer, DeploymentList));
        }
    }
}
