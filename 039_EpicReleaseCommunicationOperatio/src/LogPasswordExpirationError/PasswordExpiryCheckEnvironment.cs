/*
 * Plain settings for one environment checked for password expiry: name, warning flag, connection
 * information and two user and password pairs.
 */
namespace Epic.Release.Communication.OperationalDatabase.LogPasswordExpirationError
{
    public class PasswordExpiryCheckEnvironment
    {
        public string Name { get; set; }
        public bool HasPasswordExpirationWarning { get; set; }
        public OdbEnvironment ConnectionInformation { get; set; }
        public string EcfEmpUser { get; set; }
        public string EcfEmpPassword { get; set; }
        public string EsmpEmpUser { get; set; }
        public string EsmpEmpPassword { get; set; }
    }
}
