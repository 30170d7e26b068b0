/*
 * Declares data contracts used during authentication. AuthenticationResponse is the reply to the
 * DorroRio.Control.Authenticate command that Authentication.AuthenticateUser sends, and
 * AuthenticationDevice describes one login device and can flatten itself into a delimited string.
 */
using System;
using System.ComponentModel;


namespace DorroRio.Communication
{
    /// <summary>
    /// Setters are internal, so code outside this assembly can read these values but not change
    /// them; EditorBrowsable Advanced hides the type from default IntelliSense listings.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class AuthenticationDevice
    {
        [System.Runtime.Serialization.DataMember]
        public string ProgID { get; internal set; }


        [System.Runtime.Serialization.DataMember]
        public int E0GID { get; internal set; }


        [System.Runtime.Serialization.DataMember]
        public int SmartCardType { get; internal set; }


        [System.Runtime.Serialization.DataMember]
        public string IconDay { get; internal set; }


        [System.Runtime.Serialization.DataMember]
        public string IconNight { get; internal set; }


        [System.Runtime.Serialization.DataMember]
        public bool IsDisabled { get; internal set; }


        public string ConvertAuthDeviceToString()
        {
            // Joins the six fields with the 0x10 character, the same delimiter the authentication
            // helpers split on, and writes IsDisabled as 1 or 0. For example, E0GID 3, ProgID P,
            // icons d and n, SmartCardType 0 and disabled give 3, P, d, n, 0, 1 separated by 0x10.
            // Null strings become empty segments.
            return this.E0GID + "\x10" + this.ProgID + "\x10" + this.IconDay + "\x10" + this.IconNight + "\x10" + this.SmartCardType + "\x10" + (this.IsDisabled ? 1 : 0);
        }
    }


    [System.Runtime.Serialization.DataContract]
    public sealed class AuthenticationResponse
    {
        [System.Runtime.Serialization.DataMember]
        public AuthenticationOutcome Result { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string UserID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string EMPInternalDotOne { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string LoginModeUserID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string UserName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string AuthToken { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ValidationToken { get; set; }

        [System.Runtime.Serialization.DataMember]
        public LoginStatus ErrorCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ErrorString { get; set; }

        [System.Runtime.Serialization.DataMember]
        public SafeNetSettings SafeNetInfo { get; set; }

        [System.Runtime.Serialization.DataMember]
        public String Response { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int Expiration { get; set; }

        [System.Runtime.Serialization.DataMember]
        public EpicNative2FASettings EpicNative2FAInfo { get; set; }

        [System.Runtime.Serialization.DataMember]
        public SiteVerifBlockInfo SiteVerifBlockInfo { get; set; }
    }
}
