using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using Epic.Release.Diagnostics;
using Epic.Release.Security;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// <see cref="ServiceAccountHelper"/> is an aggregate class that is used to perform common administration tasks on a service-account.
    /// </summary>
    public class ServiceAccountHelper : AutomationObservableBase
    {
        /// <summary>
        /// The <see cref="AccountRight"/> that indicates the right to "Log on as a Service".
        /// </summary>
        private const string LogOnAsService = "SeServiceLogonRight";

        // These access flags allow us to read an account sid and set and clear right(s).
        private const uint PolicyLookupNames = 0x00000800;
        /// <summary>
        /// Create-account access is requested only for adding a right, since adding a right can
        /// create the LSA account record for a SID that has none. Reading needs only lookup-names
        /// access.
        /// </summary>
        private const uint PolicyCreateAccount = 0x00000010;

        /// <summary>
        /// Used to grant a user the right to "Log on as a Service".
        /// </summary>
        /// <param name="username">The user to grant the log on as a service right to.</param>
        /// <param name="whatIf">Specifies whether or not do not actually grant the right to log on as a service.</param>
        public void GrantUserLogOnAsServiceRight(string username, bool whatIf)
        {
            //Get the SID for the username we are trying to authenticate as
            SecurityIdentifier sid = DirectoryServiceHelper.ToSid(username, out Exception ex);
            // A null SID is reported in both cases. The exception goes to debug output only when
            // the lookup supplied one.
            if (sid == null)
            {
                if (ex != null)
                {
                    OnError(Knowledgebase.GetUnableToRetrieveSidError(ex, username, this));
                    OnDebug(ex);
                    return;
                }
                else
                {
                    OnError(Knowledgebase.GetUnableToRetrieveSidError(username, this));
                    return;
                }
            }

            // The LSA calls take the SID in binary form. It is copied out once and used for both
            // the read and the write.
            byte[] sidArray = new byte[sid.BinaryLength];
            sid.GetBinaryForm(sidArray, 0);

            if (!GetAccountRights(sidArray, out List<string> rights, out uint error))
            {
                OnError(Knowledgebase.GetFailedToReadRightsError(error, this, username));
                OnDebug(new Win32Exception((int)error));
                return;
            }

            // If we already have the right, don't do anything.
            if (rights.Contains(LogOnAsService, StringComparer.CurrentCultureIgnoreCase))
            {
                OnVerbose($"The user {username} has the right to log on as a service.");
                return;
            }

            // This message is logged under whatIf as well, where no right is then granted.
            OnVerbose($"The user {username} does not have the right to log on as a service. Granting permission...");

            // Otherwise, let's set the right so the user can start the service
            if (!whatIf)
            {
                // Attempt to set the right
                if (SetLogOnAsServiceRight(sidArray, out error))
                {
                    OnVerbose($"Log on as a service right granted to {username}.");
                    return;
                }

                OnError(Knowledgebase.GetFailedToSetRightsError(error, this, username));
                OnDebug(new Win32Exception((int)error));
            }
        }

        /// <summary>
        /// Get all access rights for the account represented by the passed in sid.
        /// </summary>
        /// <param name="sid">The byte[] representation of the SID.</param>
        /// <param name="accountRights">The string list representing all accessrights for this user.</param>
        /// <returns>If false, the <paramref name="winErrorCode"/> indicates the error code returned by win32.</returns>
        private static bool GetAccountRights(byte[] sid, out List<string> accountRights, out uint winErrorCode)
        {
            accountRights = new List<string>();

            // GetHandle returns a handle even when opening failed, so the using disposes it on
            // both paths. The error code, not the handle, decides failure.
            using (SafeLsaPolicyHandle pol = GetHandle(PolicyLookupNames, out winErrorCode))
            {
                if (winErrorCode != Win32ErrorCodes.ERROR_SUCCESS)
                {
                    return false;
                }

                winErrorCode = NativeMethods.InternalEnumerateRights(pol, sid, out accountRights);

                // ERROR_FILE_NOT_FOUND means the account holds no rights. It counts as success so
                // that the grant step can still follow.
                if (winErrorCode != Win32ErrorCodes.ERROR_SUCCESS && winErrorCode != Win32ErrorCodes.ERROR_FILE_NOT_FOUND)
                {
                    return false;
                }

                // If ERROR_FILE_NOT_FOUND is returned then there were no rights found
                return true;
            }
        }

        /// <summary>
        /// Gets a handle to a Local security authority (LSA) Policy Object.
        /// </summary>
        /// <param name="access">The access level of the policy.</param>
        private static SafeLsaPolicyHandle GetHandle(uint access, out uint winErrorCode)
        {
            // The handle must not be used unless the returned code is ERROR_SUCCESS.
            winErrorCode = NativeMethods.InternalOpenPolicy(access, out SafeLsaPolicyHandle pol);
            return pol;
        }

        /// <summary>
        /// Sets "Log on as a Service" permission on the specified <paramref name="sid"/>.
        /// </summary>
        /// <param name="sid">The byte[] representation of the SID.</param>
        private static bool SetLogOnAsServiceRight(byte[] sid, out uint winErrorCode)
        {
            using (SafeLsaPolicyHandle pol = GetHandle(PolicyLookupNames | PolicyCreateAccount, out winErrorCode))
            {
                if (winErrorCode != Win32ErrorCodes.ERROR_SUCCESS)
                {
                    return false;
                }

                // The request names only the log-on-as-service right.
                List<string> newRights = new List<string>() { LogOnAsService };

                winErrorCode = NativeMethods.InternalAddRights(pol, sid, newRights);

                if (winErrorCode != Win32ErrorCodes.ERROR_SUCCESS)
                {
                    return false;
                }

                return true;
            }
        }
    }
}
