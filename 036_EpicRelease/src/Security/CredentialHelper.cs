/*
 * Converts credentials between plain strings, SecureString, PowerShell PSCredential and SQL Server
 * SqlCredential. The string and SecureString conversions go through NetworkCredential, whose
 * password can be set and read in either form.
 */
using System.Data.SqlClient;
using System.Management.Automation;
using System.Net;
using System.Security;

namespace Epic.Release.Security
{
    public static class CredentialHelper
    {
        public static PSCredential PlainToPSCred(string username, string password)
        {
            return PlainToPSCred(username, PlainToSecure(password));
        }

        public static PSCredential PlainToPSCred(string username, SecureString password)
        {
            return new PSCredential(AccountNameHelper.TrimDomainUsername(username), password);
        }

        /// <summary>
        /// Returns the user name and hands back the password through the out parameter, decoded to
        /// plain text.
        /// </summary>
        public static string PSCredToPlain(PSCredential credential, out string password)
        {
            password = SecureToPlain(credential.Password);

            return credential.UserName;
        }

        public static string PSCredToPlain(PSCredential credential, out SecureString password)
        {
            password = credential.Password;
            return credential.UserName;
        }


        public static SecureString PlainToSecure(string str)
        {
            return new NetworkCredential("", str).SecurePassword;
        }

        public static string SecureToPlain(SecureString ss)
        {
            return new NetworkCredential("", ss).Password;
        }

        public static SqlCredential GetSqlCredential(string username, string password)
        {
            var secstr = CredentialHelper.PlainToSecure(password);

            // SqlCredential rejects a SecureString that is not read-only, so the password is
            // locked before it is passed in.
            secstr.MakeReadOnly();

            return new SqlCredential(username, secstr);
        }
    }
}
