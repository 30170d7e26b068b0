/*
 * BCA credential kinds with explicit numeric codes, which are not in declaration order. Unknown is
 * the zero default.
 */
namespace DorroRio.Printing.Deployment.Configuration
{
    public enum BcaCredentialType
    {
        Unknown = 0,
        RegistrationKey = 231000,
        EncryptionKey = 231002,
        ClientGenericPassword = 231001,
        ServerGenericPassword = 231003,
        LdapReportPassword = 231005,
        OtherDataKey = 231004
    }
}
