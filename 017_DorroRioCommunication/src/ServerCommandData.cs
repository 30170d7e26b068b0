using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using DorroRio.Attributes;
using DorroRio.Attributes.TypingsGeneration;
using DorroRio.Interfaces;
using DorroRio.Security;

namespace DorroRio.Communication
{
    #region NetTCP Data Contracts

    /// <summary>
    /// Client->Server
    /// Contains the auth value, handshake, HyperspaceWebClientID, and auth type
    /// necessary to pass through authenticate a user.
    /// </summary>
    [DataContract]
    public class PassThroughAuthRequest
    {
        /// <summary>
        /// The password or security token.
        /// </summary>
        [DataMember]
        public string AuthValue { get; set; }

        /// <summary>
        /// Encrypted host info that allows the servers to verify that the job came from a Click on Hand host.
        /// For clients we have recompiled to and rerun the authentication to 22.4 and verified the 
        /// job came from a Click on Hand host we can still pass the host verification.
        /// Optional.
        /// </summary>
        [DataMember]
        public IHostReverificationRequest Handshake { get; set; }

        /// <summary>
        /// Hyperspace web client ID, only used by web hyperspace
        /// </summary>
        [DataMember]
        public string HyperspaceWebClientID { get; set; }

        /// <summary>
        /// The type of client that is initiating the authentication request. Defaults
        /// to the full Hyperspace client.
        /// </summary>
        [DataMember]
        public LoginClientType ClientType { get; set; }

        /// <summary>
        /// Used for Web Hyperspace.  The domain/user that a user logged in with.
        /// </summary>
        [DataMember]
        public string OSUserID { get; set; }

        [DataMember]
        public int InternetArea { get; set; }

        /// <summary>
        /// Used to indicate HsPlus status and ensure correct interaction
        /// with perimeter authentication services over API
        /// </summary>
        [DataMember]
        public PerimeterAuthState PerimeterAuthState { get; set; }

        /// <summary>
        /// Used to capture the remote IP for reverification purposes
        /// </summary>
        [DataMember]
        public string RemoteIP { get; set; }
    }

    /// <summary>
    /// Server->Client
    /// Contains whether or not a web client is configured for integrated auth.  This
    /// will have to change when Resolute comes out because we don't even know at this
    /// point where someone goes for auth so we will have to change this signature.
    /// </summary>
    [DataContract]
    public class LegacyValidationResult
    {
        /// <summary>
        /// Should the web client send us an OSUserID
        /// </summary>
        [DataMember(Name = "shouldTryBroker")]
        public bool ShouldTryBroker { get; set; }
    }

    /// <summary>
    /// Client->Server
    /// Contains the information about an exception thrown on the Broker and the current device.
    /// </summary>
    [DataContract]
    public class BrokerExceptionRequest
    {
        /// <summary>
        /// A unique id for each device
        /// </summary>
        [DataMember]
        public int DeviceID { get; set; }

        /// <summary>
        /// The exception that was thrown.
        /// </summary>
        [DataMember]
        public string Exception { get; set; }

        /// <summary>
        /// Encrypted host info that allows the servers to verify that the job came from a Click on Hand host.
        /// For clients we have recompiled to and rerun the authentication to 22.4 and verified the 
        /// job came from a Click on Hand host we can still pass the host verification.
        /// Optional.
        /// </summary>
        [DataMember]
        public IHostReverificationRequest Handshake { get; set; }

        /// <summary>
        /// Used by the servers to determine what we execute during authentication.
        /// Valid clients are "hyperspace," "emptouch," and "asist" - (There is also mobile clients for apple and android)
        /// </summary>
        [DataMember]
        public LoginClientType ClientType { get; set; }
    }

    [DataContract]
    public sealed class RelogTokenResponse
    {
        /// <summary>
        /// The token.
        /// </summary>
        [DataMember]
        public string Token { get; set; }
    }

    /// <summary>
    /// Members carry no explicit Name, so the wire names are the property names, and renaming a
    /// property breaks peers that still use the old name. The same holds for every other contract
    /// here except members given a Name.
    /// </summary>
    [DataContract]
    internal sealed class ReauthenticationRequest
    {
        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string WindowsID { get; set; }

        [DataMember]
        public SecurityJobContext JobContext { get; set; }

        [DataMember]
        public bool PooledInteractiveAuthentication { get; set; }

        /// <summary>
        /// Stores the context of reverify. 
        /// Values could be DelegateAuth or Perimeter.
        /// </summary>
        [DataMember]
        public string Context { get; set; }

        /// <summary>
        /// SID for perimeter device authentication
        /// </summary>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// Identifies what device they used to log in with. (valid values right now are pc and non-pc)
        /// </summary>
        [DataMember]
        public int LoginDeviceUsed { get; set; }

        /// <summary>
        /// if this was the first factor of an multufactor auth
        /// </summary>
        [DataMember]
        public bool IsFirstFactor { get; set; }

        /// <summary>
        /// Whether or not multifactor auth will be required after the first factor is succesfull
        /// </summary>
        [DataMember]
        public bool IsSecondaryRequired { get; set; }

        /// <summary>
        /// List of authValues for multifactor authentication
        /// </summary>
        [DataMember]
        public List<string> AuthValueList { get; set; }

        [DataMember]
        public int NumQuestionOverride { get; set; }

        [DataMember]
        public bool UserEditable { get; set; }

        [DataMember]
        public string NonEditableExternalID { get; set; }

        /// <summary>
        /// Used to failure back to Integrated Auth if Passive Auth fails.
        /// </summary>
        [DataMember]
        public bool DisablePassiveAuthContextFallback { get; set; }

        /// <summary>
        /// Used to clear epcookie values 
        /// This Will be false by default.
        /// </summary>
        [DataMember]
        public bool ClearsExternalCookies { get; set; }

        /// <summary>
        /// Used to capture the remote IP for reverification purposes
        /// </summary>
        [DataMember]
        public string RemoteIP { get; set; }

        /// <summary>
        /// This is a shortened auth token used to verify call from same box http stacks
        /// </summary>
        [DataMember]
        public string ValidationToken { get; set; }
    }

    [DataContract]
    public sealed class ReauthenticationResponse
    {
        [DataMember]
        public LoginStatus Result { get; set; }

        /// <summary>
        /// The EMP.1 ID of the user.
        /// </summary>
        [DataMember]
        public string InternalEMPId { get; set; }

        /// <summary>
        /// Returns an empty string in the claims mapping case.  For all other cases it returns an unencrypted id.
        /// </summary>
        [DataMember]
        public string LoginModeUserID { get; set; }

        /// <summary>
        /// This will be the User's window ID if Exe Mode or User's External ID in Link mode.
        /// </summary>
        [DataMember]
        public string IndexedUserValue { get; set; }

        /// <summary>
        /// internal set keeps assignment inside this assembly; deserialization still fills it from
        /// the wire.
        /// </summary>
        [DataMember]
        public int Expiration { get; internal set; }

        [DataMember]
        public string Error { get; set; }

        [DataMember]
        public bool CanChangePW { get; internal set; }

        [DataMember]
        public string ReauthToken { get; set; }

        /// <summary>
        /// Was the session logged on with a password? (used for impersonation checks, etc)
        /// </summary>
        [DataMember]
        public bool WasPasswordAuth { get; set; }

        /// <summary>
        /// Some answer returned to the client.
        /// </summary>
        [DataMember]
        public string Response { get; set; }
    }

    [DataContract]
    internal sealed class SecureRequest
    {
        [DataMember]
        public bool DidTimeOut { get; set; }

        [DataMember]
        public string SessionID { get; set; }
    }

    [DataContract]
    public sealed class SecureResponse
    {
        [DataMember]
        public string UserNameForDisplay { get; set; }

        [DataMember]
        public string DefaultUserID { get; set; }
    }

    [DataContract]
    public sealed class ForgotQBAAuthRequest
    {
        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public string WindowsID { get; set; }

        [DataMember]
        public string QBAToken { get; set; }

        [DataMember]
        public string NewPass { get; set; }

        [DataMember]
        public string HyperspaceAccessId { get; set; }

        [DataMember]
        public List<string> AuthValueList { get; set; }

        /// <summary>
        /// Used to capture the remote IP for reverification purposes
        /// </summary>
        [DataMember]
        public string RemoteIP { get; set; }
    }

    [DataContract]
    public sealed class ForgotQBAAuthResponse
    {
        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string ResetPWToken { get; set; }

        [DataMember]
        public int Result { get; set; }

        [DataMember]
        public string HelpText { get; set; }
    }

    [DataContract]
    public sealed class LoadSessionSpecificSettingsRequest
    {
        [DataMember]
        public string SessionID { get; set; }
    }

    [DataContract]
    public sealed class LoadSessionSpecificSettingsResponse
    {
        [DataMember]
        public string SAMLAudience { get; set; }
    }

    /// <summary>
    /// Server->Client
    /// Response to a request to establish a roaming disconnect token, indicating
    /// the result and token (if granted).
    /// </summary>
    [DataContract]
    public sealed class SetRoamingDisconnectTokenResponse
    {
        /// <summary>
        /// A value from the RoamingDisconnectTokenResult enum:
        /// GRANTED, DUPLICATE, WEBCLIENTID, BUSY, UNSUPPORTED, FAILED, RM_DISABLED
        /// </summary>
        [DataMember]
        public string Result { get; set; }

        /// <summary>
        /// If granted, the token that when presented later by the holder of this token
        /// will attach to the session for which we granted it.  If not granted or duplicated,
        /// this is set to DisconnectToken.EmptyAssignment.
        /// </summary>
        [DataMember]
        public string Token { get; set; }
    }

    #endregion
    /// <summary>
    /// This class holds device information for remote authentication
    /// </summary>
    [Serializable]
    [DataContract]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class AuthenticationDevice
    {
        /// <summary>
        /// This is here so the admin tool can uniquely identify a smart card reader
        /// </summary>
        [DataMember]
        public int E0GID { get; internal set; }

        [DataMember]
        public string ProgID { get; internal set; }

        [DataMember]
        public string IconDay { get; internal set; }

        [DataMember]
        public string IconNight { get; internal set; }

        [DataMember]
        public int SmartCardType { get; internal set; }

        [DataMember]
        public AuthenticationDeviceType DeviceType { get; internal set; }

        /// <summary>
        /// This device has been disabled from logic perspective not right.
        /// </summary>
        [DataMember]
        public bool IsDisabled { get; internal set; }

        /// <summary>
        /// Contains the info specific to this device
        /// </summary>
        [DataMember]
        public string TypeSpecificData { get; internal set; }

        /// <summary>
        /// Signifies whether or not this is a device that is available on the current host.  Only those devices available on
        /// the host are put into the database
        /// </summary>
        [DataMember]
        public bool AvailableOnHost { get; set; }

        /// <summary>
        /// A symbol that the admin tool displays
        /// </summary>
        [DataMember]
        public string DeviceSymbolDay { get; internal set; }

        /// <summary>
        /// A symbol that the admin tool displays
        /// </summary>
        [DataMember]
        public string DeviceSymbolNight { get; internal set; }

        /// <summary>
        /// The name to display in the admin tool for this device.
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        public string ConvertAuthDeviceToString()
        {
            // Fields are joined with the \x10 control character in a fixed order of twelve values,
            // so whatever splits this string depends on both that order and that count. Adding,
            // removing or reordering a field shifts every later position. Booleans are written as
            // 1 or 0 and DeviceType as its integer value. Null strings become empty, so E0GID 5
            // with a null ProgID starts "5\x10\x10". Text that itself contains \x10 adds a
            // separator inside that field.
            return
                E0GID + "\x10" +
                ProgID + "\x10" +
                IconDay + "\x10" +
                IconNight + "\x10" +
                SmartCardType + "\x10" +
                (int)DeviceType + "\x10" +
                (IsDisabled ? 1 : 0) + "\x10" +
                TypeSpecificData + "\x10" +
                (AvailableOnHost ? 1 : 0) + "\x10" +
                DeviceSymbolDay + "\x10" +
                DeviceSymbolNight + "\x10" +
                DisplayName;
        }
    }

    [DataContract]
    public class SiteVerifBlockInfo
    {
        [DataMember]
        [NonNullable(NonNullableMode.Recursive)]
        public ObservableCollection<SiteInfo> SiteList { get; set; }
    }

    [DataContract]
    public class SiteInfo
    {
        [DataMember]
        [NonNullable]
        public string SiteName { get; set; }

        [DataMember]
        [NonNullable(NonNullableMode.Recursive)]
        public ObservableCollection<SiteAdminInfo> SiteAdminList { get; set; }
    }

    [DataContract]
    public class SiteAdminInfo
    {
        [DataMember]
        [NonNullable]
        public string Name { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Phone { get; set; }
    }

    /// <summary>
    /// Carries [Serializable] without DataContract, so serializers that honour [Serializable]
    /// include its backing fields. It is not a data contract like the types above.
    /// </summary>
    [Serializable]
    public class SiteVerifAutolaunchData
    {
        /// <summary>
        /// Being const, its value is copied into calling assemblies at compile time, so changing it
        /// means rebuilding those assemblies too.
        /// </summary>
        public const string SESSION_KEY = "EpicCareLinkSiteVerification";
        public bool ShowSiteVerif { get; set; }
        public bool ForceSiteVerif { get; set; }

        public SiteVerifAutolaunchData()
        {

        }
    }

    /// <summary>
    /// A bounded first-in, first-out record of the most recent commands. Unlike most types in this
    /// file it is not a data contract.
    /// </summary>
    public class CommandHistory : IEquatable<CommandHistory>
    {
        private readonly int _size;

        public Queue<string> Entries { get; private set; }

        public int Count { get; internal set; }

        /// <summary>
        /// size is also the queue's initial capacity; a negative size makes the Queue constructor
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        internal CommandHistory(int size)
        {
            _size = size;
            Entries = new Queue<string>(size);
            // Count starts at 1 and is not changed by Log or Clear. It plays no part in Equals or
            // GetHashCode, so two histories with different Count values can still compare equal.
            Count = 1;
        }

        internal void Log(string command)
        {
            // Trims before enqueueing, so after each call Entries holds at most _size commands (one
            // when _size is 0) and the oldest leave first. With size 3 holding a, b, c, logging d
            // leaves b, c, d.
            while (Entries.Count > 0 && Entries.Count >= _size)
                Entries.Dequeue();

            Entries.Enqueue(command);
        }

        internal void Clear()
        {
            // Empties the commands only; _size and Count keep their values.
            Entries.Clear();
        }

        public bool Equals(CommandHistory other)
        {
            // Only the queued commands, in order, decide equality; _size and Count are ignored.
            // Equal lengths also keep the paired MoveNext calls below in lockstep, so the loop
            // ends exactly when both sequences run out.
            if (Entries.Count != other.Entries.Count)
                return false;

            using (var thisEnum = Entries.GetEnumerator())
            using (var otherEnum = other.Entries.GetEnumerator())
            {
                while (thisEnum.MoveNext() && otherEnum.MoveNext())
                {
                    // String inequality compares by value with ordinal, case-sensitive rules, so
                    // "ls" and "LS" differ. Order matters too: a, b is not equal to b, a.
                    if (thisEnum.Current != otherEnum.Current)
                        return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            CommandHistory other = obj as CommandHistory;
            // as yields null for a null argument or an object of another type, so both return
            // false rather than throwing.
            return other != null && Equals(other);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow instead of throwing, even when
            // the project turns on overflow checking.
            unchecked
            {
                if (Entries == null)
                    return 0;

                // Hashes the same data Equals compares, the count and then each command in queue
                // order, so equal histories always hash alike. int.GetHashCode returns the value
                // itself, so an empty queue gives 13 * 7 + 0 = 91.
                int code = 13;
                code = code * 7 + Entries.Count.GetHashCode();
                foreach (var command in Entries)
                {
                    code = code * 7 + command.GetHashCode();
                }
                return code;
            }
        }
    }

    #region Start Connection Classes
    /// <summary>
    /// Consolidates the arguments passed to Start(), allowing us to construct
    /// combinations of parameters without needing to write irritating chained constructors
    /// that uniquely create a call to Start().
    /// </summary>
    public class ConnectionOptions
    {
        private string _applicationName;

        public ConnectionOptions(string environmentName, CacheLicensingModel licensing)
        {
            EnvironmentName = environmentName;
            Licensing = licensing;
            // Both constructors start as a Primary connection; Type has a public setter for other
            // kinds.
            Type = ConnectionTypes.Primary;
        }

        public ConnectionOptions(Configuration.EnvironmentConfig envConfig, CacheLicensingModel licensing)
        {
            // A null envConfig leaves both EnvironmentName and EnvironmentConfiguration null
            // instead of throwing.
            if (envConfig != null) { EnvironmentName = envConfig.ParentLogicalEnvironmentId; }
            EnvironmentConfiguration = envConfig;
            Licensing = licensing;
            Type = ConnectionTypes.Primary;
        }

        /// <summary>
        /// Set only by the constructors.
        /// </summary>
        public string EnvironmentName { get; private set; }

        public Configuration.EnvironmentConfig EnvironmentConfiguration { get; private set; }

        public CacheLicensingModel Licensing { get; private set; }

        public ConnectionTypes Type { get; set; }

        public string TimeZone { get; set; }

        /// <summary>
        /// If this property is not found by the config or set explicitly, it will
        /// default to "ECF" -- the legacy default for ApplicationName.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                // Null and "" both read back as "ECF", so assigning "" cannot make the name empty.
                // A whitespace-only name is returned as given.
                if (string.IsNullOrEmpty(_applicationName))
                    return "ECF";

                return _applicationName;
            }
            set { _applicationName = value; }
        }

        public string MachineName { get; set; }

        public string RemoteMachineName { get; set; }

        public string BehaviorConfiguration { get; set; }

        public bool Shareable { get; set; }

        public bool Persistent { get; set; }

        public bool DisableCultureVerify { get; set; }

        public string WorkstationId { get; set; }

        public EventHandler<EnvironmentPausedEventArgs> EnvironmentPauseStatusChangedEventHandler { get; set; }

        /// <summary>
        /// TLS preference to use on this connection.
        /// </summary>
        public TlsPreferenceOptions? TlsPreference { get; set; }

        /// <summary>
        /// True to require a CRL for TLS preference.
        /// </summary>
        public bool? TlsRequireCrl { get; set; }
    }

    [DataContract]
    public sealed class EnvironmentPauseStatus
    {
        /// <summary>
        /// The setters are private. DataContractSerializer still fills them when deserializing,
        /// while other code can only set them through the constructors.
        /// </summary>
        [DataMember]
        public int SecondsUntilPause { get; private set; }

        [DataMember]
        public int StepsDone { get; private set; }

        [DataMember]
        public int StepsTotal { get; private set; }

        [DataMember]
        public bool IsPaused { get; private set; }

        [DataMember]
        public bool IsPausingSoon { get; private set; }

        [DataMember]
        public string Message { get; private set; }

        [DataMember]
        public string MessageTitle { get; private set; }

        /// <summary>
        /// Defaults describe a state with no pause and nothing pending. Steps of -1 mark progress
        /// as not reported, and the text fields are empty strings rather than null. Every other
        /// constructor chains here first, so any field it does not set keeps these values.
        /// </summary>
        public EnvironmentPauseStatus()
        {
            SecondsUntilPause = 0;
            StepsDone = -1;
            StepsTotal = -1;
            Message = "";
            MessageTitle = "";
            IsPaused = false;
            IsPausingSoon = false;
        }

        public EnvironmentPauseStatus(EnvironmentPausedEventArgs pausedEventArgs) : this()
        {
            // Steps are copied as given. Args from the parameterless EnvironmentPausedEventArgs
            // constructor carry 0 and 0, which replace the -1 defaults.
            StepsDone = pausedEventArgs.StepsDone;
            StepsTotal = pausedEventArgs.StepsTotal;

            ProcessMessageArray(pausedEventArgs.Message);

            // IsPaused follows the args while IsPausingSoon stays false; only the seconds-based
            // constructor sets that flag.
            IsPaused = pausedEventArgs.EnvironmentPaused;
        }

        /// <summary>
        /// Reports an upcoming pause: IsPaused stays false and the steps stay at -1.
        /// </summary>
        public EnvironmentPauseStatus(int secondsUntilPause) : this()
        {
            SecondsUntilPause = secondsUntilPause;
            IsPausingSoon = true;
        }

        public EnvironmentPauseStatus(int stepsDone, int stepsTotal, string[] message) : this()
        {
            StepsDone = stepsDone;
            StepsTotal = stepsTotal;

            ProcessMessageArray(message);

            // This overload always reports a paused environment, whatever step values it is given.
            IsPaused = true;
        }

        private void ProcessMessageArray(string[] messageArray)
        {
            // The array can be null, since the parameterless EnvironmentPausedEventArgs
            // constructor sets Message to null, so both checks are needed before indexing.
            if (messageArray != null && messageArray.Length > 0)
            {
                MessageTitle = messageArray[0];

                if (messageArray.Length > 1)
                {
                    // Every element after the first is joined with single spaces. {"Title", "Line
                    // one", "Line two"} gives MessageTitle "Title" and Message "Line one Line
                    // two". With one element Message keeps its "" default, and a null or empty
                    // array leaves both title and message at "".
                    Message = String.Join(" ", messageArray, 1, messageArray.Length-1);
                }
            }
        }
    }

    /// <summary>
    /// Class for transfering Epic Native 2FA Setting from server to client
    /// </summary>
    [DataContract]
    public class EpicNative2FASettings
    {
        public enum DeviceTypes
        {
            App = 0,
            SMS = 1,
            Email = 2
        } 

        /// <summary>
        /// Whether or not Epic Native 2FA should be shown as an option.   If another 2FA option exists we may not show Epic Native 2FA
        /// </summary>
        [DataMember]
        public bool EpicNative2FAShow { get; set; }

        /// <summary>
        /// Whether the Dynamic Client ID has been found to exist in the Authentication Service.
        /// </summary>
        [DataMember]
        public bool IsConfiguredForEpicNative2FA { get; set; }

        /// <summary>
        /// Whether the user is configured for push notifications (i.e. they have configured the app for push to a given device type).
        /// </summary>
        [DataMember]
        public ConfiguredForPushNotifications IsConfiguredForPushNotifications { get; set; }

        /// <summary>
        /// Whether or not to show the remember me checkbox for users logging in on new devices, or set to default value if they have been remembered for the maximum number of days.
        /// </summary>
        [DataMember]
        public bool ShowRememberMe { get; set; }

        /// <summary>
        /// Device type that will process the login. 
        /// </summary>
        [DataMember]
        public DeviceTypes DeviceType { get; set; }

        /// <summary>
        /// Token that client should use on passcode screen and subsequent calls.
        /// </summary>
        [DataMember]
        public string PasscodeToken { get; set; }

        /// <summary>
        /// If user has a Reset Code 
        /// </summary>
        [DataMember]
        public bool HasResetCode { get; set; }

        /// <summary>
        /// Masked email or SMS that the passcode can be delivered to.
        /// </summary>
        [DataMember]
        public string MaskedEmailOrSMS { get; set; }

        /// <summary>
        /// Encrpted data user is sent to usser. This is passed back on Login 2 Calls later
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// Subkey sent to client used in later interaction with server
        /// </summary>
        [DataMember]
        public string SubKey { get; set; }

        /// <summary>
        /// Access Token for user based communication from service
        /// </summary>
        [DataMember]
        public string AccessToken { get; set; }

        /// <summary>
        /// Url for the SignalR connection
        /// </summary>
        [DataMember]
        public string SignalRServerUrl { get; set; }

        /// <summary>
        ///  A GUID that represents a unique instance of the mobile medical portal in the authentication service. 
        ///  The database will be populated with these values when a customer installs Epic as no data is shipped
        ///  with product at this time.
        /// </summary>
        [DataMember]
        public string DynamicClientID { get; set; }
    }

    #endregion Start Connection Classes
    #region EventArgs

    /// <summary>
    /// EditorBrowsable Never hides the type from IntelliSense; it stays public and usable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class BeforeConnectionCloseEventArgs : EventArgs
    {
        /// <summary>
        /// Setting Disallow = true will cause the closing connection to abort
        /// its closure and remain open.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Disallow { get; set; }
    }

    public class MemberConnectionEventArgs : EventArgs
    {
        private readonly Connection _connection;
        private readonly EventArgs _args;

        // we never allow instantiation of these args without a connection and event args.
        private MemberConnectionEventArgs() { }

        internal MemberConnectionEventArgs(Connection connection, EventArgs memberEventArgs)
        {
            _connection = connection;
            _args = memberEventArgs;
        }

        /// <summary>
        /// Both values are fixed at construction and exposed read-only.
        /// </summary>
        public Connection MemberConnection { get { return _connection; } }
        public EventArgs MemberEventArgs { get { return _args; } }
    }

    public class AsyncExecuteCompletedEventArgs : EventArgs
    {
        private readonly object _result;
        private readonly Exception _exception;
        private readonly bool _connectionLockAcquired;

        // no instantiation of these outside of our assembly
        private AsyncExecuteCompletedEventArgs() { }

        /// <summary>
        /// All three values are stored as given, and lockAcquired is recorded independently of
        /// whether an exception occurred.
        /// </summary>
        internal AsyncExecuteCompletedEventArgs(object result, Exception exception, bool lockAcquired)
        {
            _result = result;
            _exception = exception;
            _connectionLockAcquired = lockAcquired;
        }

        /// <summary>
        /// Derived from the stored exception, so it is true exactly when Exception is non-null.
        /// Result is stored as given either way.
        /// </summary>
        public bool ExceptionOccurred { get { return _exception != null; } }
        public Exception Exception { get { return _exception; } }
        public object Result { get { return _result; } }
        public bool ConnectionLockAcquired { get { return _connectionLockAcquired; } }
    }

    internal class ConnectionChangingEventArgs : EventArgs
    {
        private readonly Connection _oldConnection;
        private readonly Connection _newConnection;
        private bool _disallow;

        /// <summary>
        /// Disallow starts false, so the remap proceeds unless a handler sets it.
        /// </summary>
        internal ConnectionChangingEventArgs(Connection oldConnection, Connection newConnection)
        {
            _oldConnection = oldConnection;
            _newConnection = newConnection;
        }

        public Connection OldConnection { get { return _oldConnection; } }
        public Connection NewConnection { get { return _newConnection; } }

        /// <summary>
        /// Setting this property to true from awaiters of this event causes the RemapCurrentConnection()
        /// function to be aborted, retaining the previous behavior.
        /// </summary>
        public bool Disallow
        {
            get { return _disallow; }
            set { _disallow = value; }
        }
    }

    public class EnvironmentPausedEventArgs : EventArgs
    {
        /// <summary>
        /// The not-paused form leaves Message null and both step counts at 0.
        /// </summary>
        public EnvironmentPausedEventArgs() // Environment not paused
        {
            EnvironmentPaused = false;
            Message = null;
            StepsDone = 0;
            StepsTotal = 0;
        }

        public EnvironmentPausedEventArgs(string[] message, int stepsDone, int stepsTotal) // Environment is paused
        {
            EnvironmentPaused = true;
            Message = message;
            StepsDone = stepsDone;
            StepsTotal = stepsTotal;
        }

        public bool EnvironmentPaused { get; private set; }

        public string[] Message { get; private set; }

        public int StepsDone { get; private set; }

        public int StepsTotal { get; private set; }

        /// <summary>
        /// ReturnValue is the only member with a public setter, and EnvironmentPauseStatus does not
        /// copy it.
        /// </summary>
        public object ReturnValue { get; set; }
    }

    public class UnreleasedConnectionTerminatedEventArgs : EventArgs
    {
        public UnreleasedConnectionTerminatedEventArgs(List<CommandHistory> commandHistories)
        {
            // Stores the caller's list reference as passed, so later changes the caller makes to
            // that list show up here.
            UnreleasedCommandHistories = commandHistories;
        }

        /// <summary>
        /// Gets the command history/histories for the unreleased connection(s).
        /// </summary>
        /// <remarks>Unless multithreading caused multiple of the same connection to exist,
        /// this list will have only one element.
        /// </remarks>
        public List<CommandHistory> UnreleasedCommandHistories { get; private set; }
    }

    #endregion EventArgs

    /// <summary>
    /// Uesd for all data transfer regarding an authentication request. It is also uesd during smart card session authentication for
    /// to encapsulate the transmitted data.
    /// </summary>
    [DataContract]
    public sealed class LoginAuthenticationRequest
    {
        /// <summary>
        /// Only required if performing a session id login.
        /// </summary>
        [DataMember]
        public String UserID { get; set; }

        /// <summary>
        /// The type of authentication the client needs to use
        /// </summary>
        [DataMember]
        public AuthType Type { get; set; }

        /// <summary>
        /// Some type of auth value which is used by the AuthLogic to determine credentials.
        /// </summary>
        [DataMember]
        public String AuthValue { get; set; }

        /// <summary>
        /// Are we performing authentication for the first factor of multifactor authentication?
        /// </summary>
        [DataMember]
        public bool IsFirstFactor { get; set; }

        /// <summary>
        /// A unique identifier for this authentication request.  Provided by the broker component
        /// if accessing through the broker component.  Otherwise generated by the client component.
        /// </summary>
        [DataMember]
        public String SessionID { get; set; }

        /// <summary>
        /// Used by Integrated Authentication to identify a windows AD user (domain\user).
        /// </summary>
        [DataMember]
        public string OSUserID { get; set; }

        /// <summary>
        /// The various smartcard tokens (including passthrough emp token)
        /// </summary>
        [DataMember]
        public string[] Tokens { get; set; }

        /// <summary>
        /// Declared as an interface, so DataContractSerializer can only round-trip it when the
        /// concrete implementation is registered as a known type. The same applies to Handshake in
        /// the other requests.
        /// </summary>
        [DataMember]
        public IHostReverificationRequest HostReverificationRequest { get; set; }

        [DataMember]
        public string IntegrationId { get; set; }

        [DataMember]
        public bool ApplyRestrictionsInternally { get; set; }

        /// <summary>
        /// Destructed OAuth2Data. OAuth2Data contains content needed for OAuth2 Browser workflow
        /// </summary>
        [DataMember]
        public OAuth2Data OAuth2Data { get; set; }

        /// <summary>
        /// Hyperspace access id -- for hyperspace authentication
        /// </summary>
        [DataMember]
        public string HyperspaceAccessId { get; set; }

        /// <summary>
        /// SignalRClientID used for interaction with Epic Native 2FA via SignalR
        /// </summary>
        [DataMember]
        public string SignalRClientID { get; set; }

        /// <summary>
        /// Hyperspace web client ID, only used by web hyperspace
        /// </summary>
        [DataMember]
        public string HyperspaceWebClientID { get; set; }

        /// <summary>
        /// Values are configured in the AUTH_INTERNET_AREA_ database item.
        /// </summary>
        [DataMember]
        public int InternetArea { get; set; }

        [DataMember]
        public LoginClientType ClientType { get; set; }

        /// <summary>
        /// The client time zone ID.
        /// </summary>
        [DataMember]
        public string TimeZone { get; set; }

        /// <summary>
        /// The client's local machine name is captured from auth requests in case
        /// an incoming client is desktop Hyperspace, which may take action depending
        /// on whether it is the server's host (100.x.x.x)
        /// </summary>
        [DataMember]
        public string MachineName { get; set; }

        /// <summary>
        /// When set to true, the server will delete its current set of EP cookies
        /// and play no further part in the issuance of these cookies. E.g. When the
        /// client detects an auth cookie with expired JTI, it will use this property
        /// to clear those cookies from the server and issue fresh ones.
        /// </summary>
        [DataMember]
        public bool ClearsExternalCookies { get; set; }

        /// <summary>
        /// Used to indicate HsPlus status and ensure correct interaction
        /// with perimeter authentication services over API
        /// </summary>
        [DataMember]
        public int PerimeterAuthState { get; set; }

        /// <summary>
        /// Used to capture the remote IP for reverification purposes
        /// </summary>
        [DataMember]
        public string RemoteIP { get; set; }

        /// <summary>
        /// Tells server if current Windows login is enabled for biometric authentication.
        /// </summary>
        [DataMember]
        public bool BiometricAuthenticationAvailable { get; set; }

        [DataMember]
        public string HostMode { get; set; }
    }

    /// <summary>
    /// Encapsulates the information from an authentication request.  Used in the end of a smart card session to return 
    /// data from the AuthenticationLogic class.
    /// </summary>
    [DataContract]
    public sealed class AuthenticationResponse
    {
        [DataMember]
        public AuthenticationOutcome Result { get; set; }

        /// <summary>
        /// The user ID can be either the user id or window id depending on if the client is in link
        /// or exe mode.
        /// </summary>
        [DataMember]
        public String UserID { get; set; }

        /// <summary>
        /// The EMP.1 User id.  Optional.
        /// </summary>
        [DataMember]
        public String EMPInternalDotOne { get; set; }

        /// <summary>
        /// Returns an empty string in the claims mapping case.  For all other cases it returns an unencrypted id.
        /// </summary>
        [DataMember]
        public string LoginModeUserID { get; set; }

        /// <summary>
        /// A string that represents the user's name.
        /// </summary>
        [DataMember]
        public String UserName { get; set; }

        /// <summary>
        /// An auth token used for second factor authentication.  Optional.
        /// </summary>
        [DataMember]
        public String AuthToken { get; set; }

        /// <summary>
        /// This is a shortened auth token used to verify call from same box http stacks
        /// </summary>
        [DataMember]
        public string ValidationToken { get; set; }

        /// <summary>
        /// Used for passing a token between client and login start.
        /// </summary>
        [DataMember]
        public string SourceToken { get; set; }

        /// <summary>
        /// The error code returned from the Logic
        /// </summary>
        [DataMember]
        public LoginStatus ErrorCode { get; set; }

        /// <summary>
        /// Some error string created by the auth logic.
        /// </summary>
        [DataMember]
        public String ErrorString { get; set; }

        /// <summary>
        /// Used for smart card devices.
        /// </summary>
        [DataMember]
        public SafeNetSettings SafeNetInfo { get; set; }

        /// <summary>
        /// Used for some smart card devices.
        /// </summary>
        [DataMember]
        public String Response { get; set; }

        /// <summary>
        /// Used for some smart card devices, set as Int32
        /// </summary>
        [DataMember]
        public int Expiration { get; set; }

        [DataMember]
        public EpicNative2FASettings EpicNative2FAInfo { get; set; }

        [DataMember]
        public SiteVerifBlockInfo SiteVerifBlockInfo { get; set; }

        /// <summary>
        /// Indicates if web authentication used by Hyperspace Broker found that they are using an
        /// unrecognized version of Hyperspace that might have been modified (not illegally).
        /// </summary>
        [DataMember]
        public bool CVUTSecurityModifiedDuringCompilation { get; set; }

        /// <summary>
        /// Any extra data to be deserialized in the case of certain devices (eg Tokens)
        /// </summary>
        [DataMember]
        public string DeviceReturnData { get; set; }

        /// <summary>
        /// Amount of time we ran or waited connecting to the 3p broker
        /// </summary>
        [DataMember]
        public double ThirdPartyAuthTime { get; internal set; }

        /// <summary>
        /// Information about why the authentication failed beyond just the code
        /// </summary>
        [DataMember]
        public SpecialCaseAuthFailureInfo SpecialCaseAuthFailureInfo { get; set; }
    }
}
