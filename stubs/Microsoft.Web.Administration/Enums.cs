// Stand-in for IIS's Microsoft.Web.Administration: the enumerations the project uses, with IIS's values.
using System;

namespace Microsoft.Web.Administration
{
    public enum OverrideMode { Unknown = 0, Inherit = 1, Allow = 2, Deny = 3 }

    public enum ManagedPipelineMode { Integrated = 0, Classic = 1 }

    public enum ProcessModelIdentityType { LocalSystem = 0, LocalService = 1, NetworkService = 2, SpecificUser = 3, ApplicationPoolIdentity = 4 }

    public enum ProcessorAction { NoAction = 0, KillW3wp = 1, Throttle = 2, ThrottleUnderLoad = 3 }

    [Flags]
    public enum RecyclingLogEventOnRecycle
    {
        None = 0, Time = 1, Requests = 2, Schedule = 4, Memory = 8, IsapiUnhealthy = 16, OnDemand = 32, ConfigChange = 64, PrivateMemory = 128
    }

    [Flags]
    public enum LogExtFileFlags
    {
        Date = 1, Time = 2, ClientIP = 4, UserName = 8, SiteName = 16, ComputerName = 32, ServerIP = 64, Method = 128,
        UriStem = 256, UriQuery = 512, HttpStatus = 1024, Win32Status = 2048, BytesSent = 4096, BytesRecv = 8192,
        TimeTaken = 16384, ServerPort = 32768, UserAgent = 65536, Cookie = 131072, Referer = 262144,
        ProtocolVersion = 524288, Host = 1048576, HttpSubStatus = 2097152
    }
}
