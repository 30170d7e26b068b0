using System;
using System.Configuration;
using System.Web.Configuration;
using System.Web.Security;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public static class MembershipProviderHelper
    {
        const string MembershipSectionName = @"system.web/membership";
        const string ProviderType = @"System.Web.Security.ActiveDirectoryMembershipProvider";

        const string ConnectionUsername = @"connectionUsername";
        const string ConnectionPassword = @"connectionPassword";
        const string AttributeMapUsername = @"attributeMapUsername";
        const string ConnectionStringName = @"connectionStringName";

        /// <summary>
        /// Gets the name of the membership provider for the given user.
        /// </summary>
        /// <param name="username">User name to search on. May also contain the name of a domain prefixing the username with the standard @ or \ delimiters</param>
        /// <returns>The name (or "type") of the membership provider for the given user</returns>
        public static string GetProviderNameForUser(string username)
        {
            //Always use AspNetSqlMembershipProvider if that is the Default provider
            if (Membership.Provider is SqlMembershipProvider)
            {
                return Membership.Provider.Name;
            }

            //Check to see if we've decided to use a different membership provider for this user before and stored the result
            var userProfile = ProfileCommon.GetProfile(username);

            if (userProfile != null && !string.IsNullOrEmpty(userProfile.MembershipProvider))
            {
                //This behavior was changed and any cached attempts to use anything but AspNetSqlMembershipProvider will be voided
                if (userProfile.MembershipProvider == "AspNetSqlMembershipProvider")
                {
                    return userProfile.MembershipProvider;
                }
                else
                {
                    // Any stored provider other than the SQL one is cleared and saved, so the
                    // search below runs again on every call for that user.
                    userProfile.MembershipProvider = string.Empty;
                    userProfile.Save();
                }
            }

            //Check in the username to see if it contains a domain we can use to determine the right provider
            string domain = null;
            if (username.Contains("@"))
                domain = username.Split(@"@".ToCharArray())[1];
            else if (username.Contains(@"\"))
            {
                domain = username.Split(@"\".ToCharArray())[0];
                username = username.Split(@"\".ToCharArray())[1];
            }

            //If there is more than one provider present, check to see if we can find one that's got the right domain in the name. This
            //is useful if the user is stored in multiple domains.
            if (Membership.Providers.Count > 2)
            {
                if (!string.IsNullOrEmpty(domain))
                {
                    // The domain is upper-cased and matched with a case-sensitive Contains, so a
                    // provider name must hold the domain in upper case to be picked here.
                    domain = domain.ToUpper();
                    foreach (MembershipProvider provider in Membership.Providers)
                    {
                        // Each GetUser call queries that provider's directory, so the cost grows
                        // with the number of providers tried. Passing false leaves the user's
                        // online status untouched.
                        if (provider.Name.Contains(domain) && provider.Name.Contains("AspNetActiveDirectoryMembershipProvider") && provider.GetUser(username, false) != null)
                        {
                            return provider.Name;
                        }
                    }
                }

                //If we still haven't found one, use the first one we find that isn't the SQL provider and is AD and has this user.
                foreach (MembershipProvider provider in Membership.Providers)
                {
                    if (provider.Name.Contains("AspNetActiveDirectoryMembershipProvider") && provider.GetUser(username, false) != null)
                    {
                        return provider.Name;
                    }
                }
            }

            // This name is returned even when no provider by that name is configured, and
            // Providers[name] then yields null in GetProviderForUser.
            return "AspNetActiveDirectoryMembershipProvider";
        }

        /// <summary>
        /// Obtains the membership provider for the given user
        /// </summary>
        /// <param name="username">User name to search on. May also contain the name of a domain prepending the username with the standard @ or \ delimiters</param>
        /// <returns>The membership provider for the given user</returns>
        public static MembershipProvider GetProviderForUser(string username)
        {
            //Always use AspNetSqlMembershipProvider if that is the Default provider
            if (Membership.Provider is SqlMembershipProvider)
            {
                return Membership.Provider;
            }

            return Membership.Providers[GetProviderNameForUser(username)];
        }

        /// <summary>
        /// Gets the connection string (and optionally username password) for the given
        /// AspNet Membership provider.
        /// </summary>
        /// <param name="memProvName">Aspnet_Membership_Provider Name (or Type)</param>
        /// <param name="memConnStr">Connection string</param>
        /// <returns>True on success</returns>
        public static bool TryGetConnectionStringForMembershipProvider(string memProvName, out MembershipConnectionString memConnStr)
        {
            // Always assigned an empty instance, so the out value is non-null even when false is
            // returned.
            memConnStr = new MembershipConnectionString();

            var membershipSection = WebConfigurationManager.GetSection(MembershipSectionName) as MembershipSection;
            if (membershipSection != null && membershipSection.Providers.Count > 0)
            {
                ProviderSettings providerSettings = membershipSection.Providers[memProvName];


                // Only Active Directory provider types qualify. Matching by prefix lets
                // assembly-qualified type strings pass.
                if ((providerSettings != null) && (providerSettings.Type.StartsWith(ProviderType)))
                {
                    // Yields null when the named connection string is not defined, which leads to
                    // a false result.
                    string connStr =
                        WebConfigurationManager.ConnectionStrings[providerSettings.Parameters[ConnectionStringName]]
                            ?.ConnectionString;
                    if (!string.IsNullOrEmpty(connStr))
                    {
                        memConnStr = new MembershipConnectionString
                        {
                            ConnectionString = connStr,
                            UserName = providerSettings.Parameters[ConnectionUsername],
                            Password = providerSettings.Parameters[ConnectionPassword],
                            AttributeMapUserName = providerSettings.Parameters[AttributeMapUsername]
                        };

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the MembershipUser for the given user
        /// </summary>
        /// <param name="username">User name to search on. May also contain the name of a domain prepending the username with the standard @ or \ delimiters</param>
        /// <returns>The membership user for the given account</returns>
        public static MembershipUser GetMembershipUser(string username)
        {
            MembershipProvider provider = GetProviderForUser(username);

            // The provider is chosen from the full name first. Only then is a "DOMAIN\" prefix
            // stripped, because GetUser expects the bare account name.
            if (username.Contains(@"\"))
            {
                username = username.Split(@"\".ToCharArray())[1];
            }

            return provider.GetUser(username, false);
        }

        /// <summary>
        /// Gets the email address for the given user
        /// </summary>
        /// <param name="username">User name to search on. May also contain the name of a domain prepending the username with the standard @ or \ delimiters</param>
        /// <returns>The email address for the given user</returns>
        public static string GetEmailAddressForUser(string username)
        {
            MembershipUser user = GetMembershipUser(username);

            if (user != null)
            {
                return user.Email;
            }

            return string.Empty;
        }

        /// <summary>
        /// Applies the provider's length, non-alphanumeric count and regex rules. A null or empty
        /// password always fails, even when the minimum length is 0.
        /// </summary>
        public static bool CheckPasswordStrength(MembershipProvider membershipProvider, string password)
        {
            if (String.IsNullOrEmpty(password))
                return false;

            if (password.Length < membershipProvider.MinRequiredPasswordLength)
                return false;

            int numNonAlphanumericChars = 0;
            for (int i = 0; i < password.Length; i++)
            {
                // Letters and digits of any script are alphanumeric. Spaces, punctuation and
                // symbols count toward the minimum.
                if (!Char.IsLetterOrDigit(password, i))
                {
                    numNonAlphanumericChars++;
                }
            }

            if (numNonAlphanumericChars < membershipProvider.MinRequiredNonAlphanumericCharacters)
                return false;

            if (!String.IsNullOrEmpty(membershipProvider.PasswordStrengthRegularExpression))
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(password, membershipProvider.PasswordStrengthRegularExpression))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Notify the user that a new account has been created for them.
        /// </summary>
        public static bool EmailAccountCreate(string username, string address, string adminUser)
        {
            string subject = "System Pulse New Account Notification";
            string cc = null;
            string from = null;
            string message = $"A new System Pulse account was created for you with the user name '{username}'. Contact administrator user '{adminUser}' to obtain your new password, then log in and change your password at {CommonUtilities.LoginUri}.";

            string errorMessage;
            // The from and cc values are left null for SendMail to handle. The returned error
            // message is discarded and only the boolean reaches the caller.
            return CommonALC.SendMail(null, from, address, subject, message, true, true, null, out errorMessage);
        }

        /// <summary>
        /// Notify the user that their account has been locked.
        /// </summary>
        public static bool EmailAccountLocked(string username, string address)
        {
            string subject = "System Pulse Account Locked Notification";
            string cc = null;
            string from = null;
            string message = $"Your System Pulse account '{username}' has been locked due to invalid password attempts. Contact an administrator who can clear the lock.";

            string errorMessage;
            return CommonALC.SendMail(null, from, address, subject, message, true, true, null, out errorMessage);
        }

        /// <summary>
        /// Email the user that their password has been reset.
        /// </summary>
        public static bool EmailTempPassword(MembershipUser user, string adminUser)
        {
            // No email is attempted for a user without an address. The false result cannot be told
            // apart from a send failure.
            if (string.IsNullOrEmpty(user.Email))
                return false;

            string subject = "System Pulse Account Change Notification";
            string cc = null;
            string from = null;
            string message = $"The password for your account '{user.UserName}' has changed. Contact administrator user '{adminUser}' to obtain your new password, then log in and change your password at {CommonUtilities.LoginUri}.";

            string errorMessage;
            return CommonALC.SendMail(null, from, user.Email, subject, message, true, true, null, out errorMessage);
        }

        /// <summary>
        /// Email accounts with the Administrators role informing them that the user has requested a reest of their password.
        /// </summary>
        public static bool EmailAdminsForPasswordReset(MembershipUser user)
        {
            // A requester without an email address gets false, and no admin is notified.
            if (string.IsNullOrEmpty(user.Email))
                return false;

            // Each administrator's address is resolved through the same provider lookup as any
            // user. A failure for one account is swallowed so the remaining admins are still
            // collected.
            var admins = System.Web.Security.Roles.GetUsersInRole("administrators");

            var emailToList = new System.Collections.Generic.List<string>();
            foreach (string admin in admins)
            {
                try
                {
                    string email = GetEmailAddressForUser(admin);
                    if (!String.IsNullOrEmpty(email))
                        emailToList.Add(email);
                }
                catch { }
            }

            if (emailToList.Count > 0)
            {
                string subject = "System Pulse User Request To Reset Password";
                string cc = null;
                string from = null;
                string message = $"The System Pulse user '{user.UserName}' with email address {user.Email} has requested a password reset. The password reset button is available when editing a user account stored in the System Pulse database: {CommonUtilities.UserEditUri}";

                string errorMessage;
                // All addresses are joined with commas into one recipient field, so a single
                // message reaches every admin.
                return CommonALC.SendMail(null, from, string.Join(",", emailToList.ToArray()), subject, message, true, true, null, out errorMessage);
            }

            // Reached when no administrator has an email address. Nothing is sent.
            return false;
        }

        /// <summary>
        /// Attempts to delete a user from SQL membership.
        /// </summary>
        /// <param name="username">The name of the user to delete.</param>
        /// <returns>Returns true if deletion succeeds.</returns>
        public static bool DeleteUser(string username)
        {
            // Always uses the SQL provider, whichever provider holds the user. Passing true also
            // removes the user's related membership data.
            return Membership.Providers["AspNetSqlMembershipProvider"].DeleteUser(username, true);
        }
    }
}
