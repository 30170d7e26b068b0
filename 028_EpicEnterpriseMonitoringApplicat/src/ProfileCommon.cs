using System.Web.Profile;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// A user's profile (the ASP.NET profile properties of the monitoring web site): the addresses
    /// alerts go to, the message templates, and the membership provider the user belongs to.
    /// </summary>
    public class ProfileCommon : ProfileBase
    {
        public static ProfileCommon GetProfile(string username)
        {
            return (ProfileCommon)Create(username);
        }

        public virtual string EmailAddress
        {
            get => (string)GetPropertyValue("EmailAddress");
            set => SetPropertyValue("EmailAddress", value);
        }

        public virtual string OverrideEmailAddress
        {
            get => (string)GetPropertyValue("OverrideEmailAddress");
            set => SetPropertyValue("OverrideEmailAddress", value);
        }

        public virtual string PagerAddress
        {
            get => (string)GetPropertyValue("PagerAddress");
            set => SetPropertyValue("PagerAddress", value);
        }

        public virtual string EmailSubjectTemplate
        {
            get => (string)GetPropertyValue("EmailSubjectTemplate");
            set => SetPropertyValue("EmailSubjectTemplate", value);
        }

        public virtual string EmailBodyTemplate
        {
            get => (string)GetPropertyValue("EmailBodyTemplate");
            set => SetPropertyValue("EmailBodyTemplate", value);
        }

        public virtual string PagerSubjectTemplate
        {
            get => (string)GetPropertyValue("PagerSubjectTemplate");
            set => SetPropertyValue("PagerSubjectTemplate", value);
        }

        public virtual string PagerBodyTemplate
        {
            get => (string)GetPropertyValue("PagerBodyTemplate");
            set => SetPropertyValue("PagerBodyTemplate", value);
        }

        public virtual string MembershipProvider
        {
            get => (string)GetPropertyValue("MembershipProvider");
            set => SetPropertyValue("MembershipProvider", value);
        }
    }
}
