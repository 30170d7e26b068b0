using System;
using System.Collections.Generic;

namespace DorroRio.Authentication
{
    /// <summary>
    /// This class provides common functionality between all of the classes
    /// in the AuthenticationNET project.
    /// </summary>
    public class AuthenticationCommon
    {
        #region Type Definitions

        /**
         * An enum used to decide if an data item is required to perform an 
         * authentication action.
         */
        public enum AuthDataRequirement
        {
            /// <summary>
            /// Declared first, so Required is the default value (0) of an uninitialised
            /// AuthDataRequirement.
            /// </summary>
            Required,
            Optional
        }

        /**
         * Defined authentication error codes
         */
        public enum AuthErrorCodes
        {
            Generic,
            Mismatch,
            Fault,
            Unknown,
            Cancel
        }

        /**
         * What action to use when authenticating. Direct is the only
         * required one. The other ones are all for special, one-time conditions.
         */
        public enum AuthenticationAction
        {
            Direct = 1,
            Passive = 2,
            Search = 3,
            Enrollment = 4
        }

        /**
         * What object needs to be authenticated.
         */
        public enum AuthenticationObject
        {
            User = 1,
            Patient = 2,
            Barcode = 3
        }

        /**
         * Possible authentication results.
         */
        public enum AuthenticationResult
        {
            /// <summary>
            /// Negative values are failures and only AuthenticationSucceeded is positive, so
            /// callers can treat any result below 1 as a failure.
            /// </summary>
            PatientMissingId = -1000,
            ConflictingDataReturned = -1001,
            LoginDeviceFailure = -2000,
            InvalidDeviceSpecified = -2001,
            NoDevicesSpecified = -2002,
            OverrideCompletion = -2003,
            LoginDeviceAborted = -2004,
            MissingRequiredParameters = -3000,
            MissingUserID = -3001,
            LoginFunctionFailed = -3002,
            /// <summary>
            /// The values -4 to -1 line up with the device call order: Initialize, PrepareAction,
            /// obtaining requested data, then PerformAction.
            /// </summary>
            InitializeFailed = -4,
            PrepareActionFailed = -3,
            ObtainRequestedDataFailed = -2,
            PerformActionFailed = -1,
            AuthenticationSucceeded = 1
        }

        /**
         * How is AuthenticationIntc being used?
         */
        public enum AuthenticationUsage
        {
            WithinHyperspace = 1,
            ExternalInitiation = 2
        }


        /**
         * Standard numbers that appear as the result codes from a UAF
         * login operation.
         */
        public enum LoginResultCode
        {
            GeneralFailure = -99,
            SecureBulkRPCError = -6,
            PPError = -5,
            TooManyAttempts = -4,
            InitializeError = -3,
            CommError = -2,
            Cancel = -1,
            /// <summary>
            /// Unnumbered members continue from Cancel = -1, so Success is 0, MissingArgs is 1 and
            /// LoginDeviceRetry is 15. Inserting or reordering a member here shifts every later
            /// code.
            /// </summary>
            Success,
            MissingArgs,
            UserInactive,
            WrongUserCode,
            UserDisabled,
            PasswordExpired,
            InvalidSystemDef,
            CustomizationError,
            ServerConnectionClosed,
            MaxLoginReached,
            NotAuthorizedTime,
            NotInEffectiveDateRange,
            DeactivateDueToInactivity,
            WorkstationDeactivated,
            LoginBlocked,
            LoginDeviceRetry
        }
        #endregion

        #region Common Dictionary Key Names

                /// <summary>
                /// Key names shared by devices and hosts in their string dictionaries. Both sides
                /// must use the same spelling, because lookups are case-sensitive.
                /// </summary>
                public const string USER_ID_KEY = "UserID";

                public const string USER_ID_EDITABLE_KEY = "UserIDEditable";

                public const string CURRENT_USER_EDITABLE_KEY = "CurrentUserEditable";

                public const string ID_KEY = "ID";

                public const string EMP_INTERNAL_DOT_ONE_KEY = "EMPInternalDotOne";

                public const string USER_ID_FROM_PRIMARY_DEVICE_KEY = "UserIDFromPrimaryDevice";

                public const string DOMAIN_NAME_KEY = "DomainName";

                public const string SUPPORTS_SYNCHRONOUS_KEY = "SupportsSynchronous";

                public const string SUPPORTS_ASYNCHRONOUS_KEY = "SupportsAsynchronous";

                public const string IS_ASYNCHRONOUS_KEY = "IsAsynchronous";

                public const string PASSWORD_KEY = "Password";

                public const string VALIDATED_KEY = "Validated";

                public const string SUPPORTS_LAUNCH_NEXT_DEVICE = "SupportsLaunchNextDevice";

                public const string LAUNCH_NEXT_DEVICE = "LaunchNextDevice";

        #endregion

        /* Helper Functions */
        public static bool GetBooleanFromDictionary(Dictionary<string, string> source, string key)
        {
            // A missing dictionary reads as false rather than throwing.
            if (source == null)
            {
                return false;
            }

            string value;
            // A missing key leaves value null, and Convert.ToBoolean(null) returns false. A null
            // key still throws from TryGetValue.
            source.TryGetValue(key, out value);
            // Only "true" or "false" (any case, surrounding whitespace allowed) parse. Text like
            // "1" or "yes" throws FormatException and is read as false.
            try { return Convert.ToBoolean(value); }
            catch (FormatException) { return false; }
        }
    }
}
