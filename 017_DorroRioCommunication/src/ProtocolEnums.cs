// The enumerations of the ECF protocol that the DorroRio.Communication files use (the members they name).
// Values that travel on the wire are noted.
namespace DorroRio.Communication
{
    /// <summary>Licensing model sent to the server as a number in the "LicMode=" client info entry.</summary>
    /// <summary>Reorders the bytes of a length or number to the server's byte order.</summary>
    internal delegate void EndianEncodeDelegate(byte[] buffer, long startIndex, long length);

    public enum CacheLicensingModel
    {
        Basic = 0,
        Background = 1,
        ActiveTimeSlot = 2
    }

    /// <summary>Named connection kinds of a logical environment; the name is the functional type looked up.</summary>
    public enum ConnectionTypes
    {
        Primary,
        PooledConnection
    }

    public enum ConnectionState
    {
        Closed,
        Connecting,
        Open,
        Executing,
        Broken
    }

    /// <summary>Server process state reported in a response footer.</summary>
    public enum ProcessState
    {
        Default,
        PauseGrace,
        Paused
    }

    public enum CommandState
    {
        NotExecuted,
        Executing,
        Succeeded,
        Failed,
        LockAcquireTimedOut
    }

    public enum CommandGroupState
    {
        NoCommands,
        Empty = NoCommands,
        AllNotExecuted,
        Executing,
        AllSucceeded,
        PartiallySucceeded,
        OneFailed,
        LockAcquireTimedOut
    }

    public enum ParameterType
    {
        Field,
        Subfield,
        Custom
    }

    public enum ResultType
    {
        Field,
        Subfield,
        Custom
    }

    /// <summary>Server info piece 14.</summary>
    public enum OidEnvironmentType
    {
        Customer = 0,
        Epic = 1
    }

    public enum SecurityJobContext
    {
        None
    }

    public enum AuthType
    {
        XmlAuth,
        GenAuth,
        SmartCard,
        OIDC,
        SamlTokenOverSubspace
    }

    public enum LoginStatus
    {
        Success = 0,
        Successful = Success,
        UserPasswordExpired
    }

    public enum LoginState
    {
        LoggedOut,
        LoggedIn
    }

    public enum LoginClientType
    {
        Unknown
    }

    public enum LoginDeviceType
    {
        Unknown,
        Generic,
        SmartCard,
        OIDC
    }

    public enum AuthenticationDeviceType
    {
        Unknown
    }

    public enum AuthenticationOutcome
    {
        Unknown
    }

    public enum PerimeterAuthState
    {
        None
    }

    public enum RequestPageType
    {
        None
    }

    /// <summary>Whether the connection asks for TLS: Required fails the handshake without it.</summary>
    public enum TlsPreferenceOptions
    {
        NotDefined,
        Preferred,
        Required
    }

    public enum SpecialCaseContext
    {
        None
    }

    public enum ResponseCode
    {
        Success = 0,
        TokenExpired
    }

    /// <summary>Sent as a number inside the SafeNet two-factor value.</summary>
    public enum EpicEmployeeStatus
    {
        NotEpicEmployee = 0,
        AfterHoursEpicEmployee
    }

    public enum ConfiguredForPushNotifications
    {
        No,
        Yes
    }

    public enum AllowedRemoteActionOptions
    {
        None
    }

    public enum DefaultRemoteActionOptions
    {
        None
    }
}

namespace DorroRio.Communication.Internal
{
    /// <summary>Encryption of the session: Old (RC4 from the handshake key) or New (AES with the exchanged key). Sent as "EncMode=" number; read back from server info piece 21.</summary>
    public enum EncryptionMode
    {
        Old = 0,
        New = 1
    }
}

namespace DorroRio.Communication.Serialization
{
    /// <summary>How a property's value is stored; travels in the high and low nibbles of a property header byte.</summary>
    public enum DataStore
    {
        Single = 0,
        Array = 1,
        List = 2,
        Dictionary = 3,
        Table = 4
    }
}

namespace DorroRio.Communication.Security
{
    /// <summary>CryptoAPI hash algorithm ids (ALG_ID) passed to CryptCreateHash.</summary>
    public enum HashType
    {
        MD5 = 0x8003,
        SHA1 = 0x8004
    }

    public enum CodecType
    {
        Armor,
        Base64
    }

    public enum SaltType
    {
        DefaultSalt,
        NoSalt
    }

    internal enum OperationType
    {
        Encrypt,
        Decrypt
    }
}
