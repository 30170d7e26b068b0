namespace Epic.Telemedicine
{
    using DorroRio.Communication;
    using DorroRio.Context;
    using Epic.ServiceModel;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Utility class for Telemedicine.
    /// </summary>
    public static class TelemedUtils
    {
        /// <summary>
        /// Returns the connection associated with the current execution.
        /// </summary>
        public static Connection GetConnection(InterconnectContext icContext)
        {
            // The fallbacks go from the explicit context to the ambient Interconnect context, then
            // to the Epic context. The first non-null source wins, and the result is null only
            // when all three are absent.
            Connection connection;
            if (icContext != null)
            {
                connection = icContext.Connection;
            }
            else if (InterconnectContext.Current != null)
            {
                connection = InterconnectContext.Current.Connection;
            }
            else if (EpicContext.Current != null)
            {
                connection = EpicContext.Current.Connection;
            }
            else
            {
                connection = null;
            }
            return connection;
        }

        /// <summary>
        /// Converts a UserRole into a UserIDType.
        /// </summary>
        public static UserIDType UserRoleToUserIDType(UserRole userRole)
        {
            // Only the MyChart roles map to WPR. Every other role, including any role added later,
            // maps to EMP.
            return (userRole == UserRole.MyChart || userRole == UserRole.MyChartMobile) ? UserIDType.WPR : UserIDType.EMP;
        }

        /// <summary>
        /// Generates a unique user identification string by prepending the user identification type to the ID.
        /// </summary>
        public static string GenerateUniqueUserID(string userID, UserIDType userIDType)
        {
            // The numeric enum value is prefixed with no separator. For example, a type of 1 and
            // an ID of "23" give "123", so different pairs could produce the same string.
            return ((int)userIDType) + userID;
        }

        /// <summary>
        /// Generates a room pin.
        /// </summary>
        public static string GenerateRoomPin(int length)
        {
            return GenerateRandom("0123456789", length);
        }

        /// <summary>
        /// Generates a password.
        /// </summary>
        public static string GeneratePassword(int length)
        {
            return GenerateRandom("ABCDEFGHIJKLMNOPQURSTUVWXYZ0123456789abcdefghijklmnopqurstuvwxyz!@#$%^&*=+-", length);
        }

        /// <summary>
        /// Generates a random alphanumeric string containing characters from a collection.
        /// </summary>
        private static string GenerateRandom(string charSpace, int length)
        {
            RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
            // The output length equals the requested length, one character per random byte.
            byte[] randomNumber = new byte[length];
            random.GetBytes(randomNumber);

            StringBuilder result = new StringBuilder(length);
            foreach (byte randBy in randomNumber)
            {
                // A byte holds 0-255, so the modulo favours the low indexes whenever the length
                // does not divide 256 evenly. For the 10-digit PIN set, 256 % 10 = 6, so digits
                // 0-5 come up 26 times in 256 and digits 6-9 only 25 times.
                result.Append(charSpace[randBy % charSpace.Length]);
            }
            return result.ToString();
        }

        /// <summary>
        /// Create a canned error depending on the error code.
        /// </summary>
        public static Model.Error CreateError(ErrorType errorType)
        {
            return new Model.Error() { ErrorID = (int)errorType, ErrorDescription = errorType.ToString() };
        }

        /// <summary>
        /// Joins a patient ID with its ID type, separated by a caret, when the type is given.
        /// </summary>
        public static string JoinPatientID(string patientID, string patientIDType)
        {
            // A null or empty type returns the ID unchanged with no caret.
            return string.IsNullOrEmpty(patientIDType) ? patientID : patientID + "^" + patientIDType;
        }

        /// <summary>
        /// Check to see if the user's participant status is within allowable range for Epic's cross organization version.
        /// </summary>
        public static bool IsAllowedStatus(int userMyChartStatus, float crossOrgVersion)
        {
            switch (userMyChartStatus)
            {
                case (int)ParticipantStatusType.Inactive:
                case (int)ParticipantStatusType.NoParticipants:
                case (int)ParticipantStatusType.InWaitingRoom:
                    return true;

                case (int)ParticipantStatusType.NoShow:
                case (int)ParticipantStatusType.PrivacyLink:
                case (int)ParticipantStatusType.VirtualVisitComplete:
                    // These statuses count as valid only when the caller's cross-org version is at
                    // least ALLOW_ADDITIONAL_STATUSES. A caller reporting 1.0 gets false here, but
                    // one reporting 1.1 gets true.
                    return crossOrgVersion >= CrossOrgVersion.ALLOW_ADDITIONAL_STATUSES;
            }

            // Any status not listed above is rejected, whatever the version.
            return false;
        }
    }
}
