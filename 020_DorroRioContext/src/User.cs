/*
 * Defines restricted user categories and an abstract user that carries internal and external IDs,
 * a display name and an optional restriction. The shorter constructors chain to the four-argument
 * one, passing null for values they lack, and subclasses must supply the department.
 */
using System;
using System.ComponentModel;

namespace DorroRio.Context
{
    /// <summary>
    /// Restricted user types.
    /// </summary>
    public enum RestrictedUserType
    {
        /// <summary>
        /// Values are explicit and start at 1, with OtherOffshoreUser set apart at 100. No member
        /// is zero, so default(RestrictedUserType) matches none of them.
        /// </summary>
        OutpatientClinicalScribe = 1,
        RevenueCycleManager = 2,
        HospitalBillingBiller = 3,
        HIMCoder = 4,
        ProfessionalBillingBiller = 5,
        ProfessionalBillingCoder = 6,
        TapestryUser = 7,
        OtherOffshoreUser = 100
    }
    
    [Serializable]
    public abstract class User
    {
        private string _externalId;

        #region Constructors

        protected User()
        {
        }

        protected User(string internalId, string displayName)
            : this(internalId, displayName, null, null)
        {
        }

        protected User(string internalId, string displayName, string externalId)
            : this(internalId, displayName, externalId, null)
        {
        }

        protected User(string internalId, string displayName, string externalId, RestrictedUserType? restrictedUser)
        {
            DisplayName = displayName;
            InternalId = internalId;
            _externalId = externalId;
            RestrictedUser = restrictedUser;
        }
        #endregion

        #region Properties
        public string InternalId { get; private set; }
        /// <summary>
        /// When no external ID was set, the trimmed internal ID stands in; for example, an internal
        /// ID of " 1234 " gives "1234".
        /// </summary>
        public virtual string ExternalId
        {
            get
            {
                // If ExternalId is not set, return the InternalID instead. 
                if (string.IsNullOrEmpty(_externalId))
                {
                    return InternalId.Trim();
                }
                else
                {
                    return _externalId;
                }
            }
        }
        public virtual string DisplayName { get; private set; }
        public virtual string SelectedJob { get; }
        public abstract string Department
        {
            get;
        }

        public RestrictedUserType? RestrictedUser { get; private set; }
        #endregion
    }
}
