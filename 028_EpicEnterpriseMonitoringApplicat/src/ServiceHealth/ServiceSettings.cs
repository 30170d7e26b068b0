/*
 * Loads one service's configuration row into an object whose tag, attribute, resource and
 * environment lists start empty for the caller to fill. Equality covers every field except
 * LastUpdate, comparing the lists in order, and the hash covers the same set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Epic.EnterpriseMonitoring.ApplicationData;
using static Epic.EnterpriseMonitoring.ApplicationData.ResourceDS;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    public class ServiceSettings : IServiceSettings
    {
        public Int32 ServiceID { get; set; }
        public String Name { get; set; }
        public String DisplayName { get; set; }
        public String Description { get; set; }
        public String GroupName { get; set; }
        public String DefaultYellowMessage { get; set; }
        public String DefaultOrangeMessage { get; set; }
        public String DefaultRedMessage { get; set; }
        public Boolean Disabled { get; set; }
        public Boolean RequireAllServiceTags { get; set; }        
        public DateTime LastUpdate { get; set; }
        public IList<IServiceTag> ServiceTags { get; set; }
        public IList<IServiceTag> EnvironmentTags { get; set; }
        public IList<IServiceAttribute> ServiceAttributes { get; set; }
        public IList<Int32> ResourceIDs { get; set; }
        public IList<IServiceEnvironment> ServiceEnvironments { get; set; }

        public ServiceSettings(ServiceRow serviceRow)
        {
            ServiceID = serviceRow.ServiceID;
            Name = serviceRow.Name;
            // A null display name falls back to Name, so DisplayName is non-null whenever Name is.
            DisplayName = serviceRow.IsDisplayNameNull() ? serviceRow.Name : serviceRow.DisplayName;
            Description = serviceRow.Description;
            // The IsGroupNameNull check turns a database null into a null string instead of
            // reading the column.
            GroupName = serviceRow.IsGroupNameNull() ? null : serviceRow.GroupName;
            DefaultYellowMessage = serviceRow.DefaultYellowMessage;
            DefaultOrangeMessage = serviceRow.DefaultOrangeMessage;
            DefaultRedMessage = serviceRow.DefaultRedMessage;
            Disabled = serviceRow.Disabled;
            RequireAllServiceTags = serviceRow.RequireAllServiceTags;
            LastUpdate = serviceRow.LastUpdate;
            // These lists are fresh and empty; nothing in the row fills them.
            ServiceTags = new List<IServiceTag>();
            EnvironmentTags = new List<IServiceTag>();
            ServiceAttributes = new List<IServiceAttribute>();
            ResourceIDs = new List<Int32>();
            ServiceEnvironments = new List<IServiceEnvironment>();
        }

        /// <summary>
        /// LastUpdate is left out, so settings differing only in update time are equal; each list
        /// must hold equal items in the same order, with items judged by their own Equals, e.g.
        /// ServiceTag by TagID.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            ServiceSettings other = obj as ServiceSettings;
            return other != null &&
                ServiceID == other.ServiceID &&
                Name == other.Name &&
                DisplayName == other.DisplayName &&
                Description == other.Description &&
                GroupName == other.GroupName &&
                DefaultYellowMessage == other.DefaultYellowMessage &&
                DefaultOrangeMessage == other.DefaultOrangeMessage &&
                DefaultRedMessage == other.DefaultRedMessage &&
                Disabled == other.Disabled &&
                RequireAllServiceTags == other.RequireAllServiceTags &&
                ServiceTags.SequenceEqual(other.ServiceTags) &&
                EnvironmentTags.SequenceEqual(other.EnvironmentTags) &&
                ServiceAttributes.SequenceEqual(other.ServiceAttributes) &&
                ResourceIDs.SequenceEqual(other.ResourceIDs) &&
                ServiceEnvironments.SequenceEqual(other.ServiceEnvironments);
        }

        public override Int32 GetHashCode()
        {
            return HashCode.Create(ServiceID, Name, DisplayName, Description, GroupName, DefaultYellowMessage, DefaultOrangeMessage, DefaultRedMessage, Disabled, RequireAllServiceTags, ServiceTags, EnvironmentTags, ServiceAttributes, ResourceIDs, ServiceEnvironments);
        }
    }
}
