using System;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Native second-factor settings that the server returns with an authentication response.
    /// </summary>
    [DataContract]
    public class EpicNative2FASettings
    {
        /// <summary>
        /// Whether or not to show the Epic Native 2FA hyperlinks/buttons
        /// </summary>
        [DataMember]
        public bool EpicNative2FAShow { get; set; }

        /// <summary>
        /// Whether or not the user is configured for EN2FA
        /// </summary>
        [DataMember]
        public bool IsConfiguredForEpicNative2FA { get; set; }

        /// <summary>
        /// Whether or not the user is configured for Push Notifications
        /// </summary>
        [DataMember]
        public ConfiguredForPushNotifications IsConfiguredForPushNotifications { get; set; }

        /// <summary>
        /// Indicates whether or not to display the remember me option to the user on the login screen for disabling 2FA
        /// </summary>
        [DataMember]
        public bool ShowRememberMe { get; set; }

        /// <summary>
        /// This is more like a preference for the source client, and not a decision for the server
        /// </summary>
        [DataMember]
        public DeviceTypes DeviceType { get; set; }

        /// <summary>
        /// This will be returned to the Epic Hub, so it can be appended to the requestPasscode call, to trigger a passcode being sent
        /// </summary>
        [DataMember]
        public String PasscodeToken { get; set; }

        /// <summary>
        /// Indicate that a reset code was recently sent to the user
        /// </summary>
        [DataMember]
        public Boolean HasResetCode { get; set; }

        /// <summary>
        /// Masked email address OR masked SMS mobile phone number
        /// </summary>
        [DataMember]
        public String MaskedEmailOrSMS { get; set; }

        /// <summary>
        /// First half (or 33%) of the decryption key for Push Notification message
        /// </summary>
        [DataMember]
        public String Key { get; set; }

        /// <summary>
        /// Second half (or 66%) of the decryption key for Push Notification message
        /// </summary>
        [DataMember]
        public String SubKey { get; set; }

        /// <summary>
        /// This is the access token applied to request a user passcode is emailed, sent via SMS, or push notification on the send
        /// </summary>
        [DataMember]
        public String AccessToken { get; set; }

        /// <summary>
        /// (AppOrchard / UserDirect) SignalR Gateway URL for receiving Push Notification messages
        /// </summary>
        [DataMember]
        public String SignalRServerUrl { get; set; }

        /// <summary>
        /// the dynamic client id for the redirect_uri of the login form
        /// </summary>
        [DataMember]
        public String DynamicClientID { get; set; }

        /// <summary>
        /// Device types
        /// </summary>
        public enum DeviceTypes : int
        {
            /// <summary>
            /// The values are serialized as 0, 1 and 2; reordering them changes what the server
            /// receives.
            /// </summary>
            App,
            SMS,
            Email
        }
    }
}
