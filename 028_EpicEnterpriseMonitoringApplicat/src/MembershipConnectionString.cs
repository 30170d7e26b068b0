/*
 * Plain container for a connection string, user name, password and attribute map user name.
 */
namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class MembershipConnectionString
    {
        public string ConnectionString { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string AttributeMapUserName { get; set; }
    }
}
