namespace Epic.Release.Distributed.RunContext.Service
{
    // The Win32 service manager's constants that CreateService takes (winsvc.h / winnt.h).

    internal enum ServiceAccess : uint
    {
        SERVICE_CHANGE_CONFIG = 0x0002,
    }

    internal enum ServiceType : uint
    {
        SERVICE_WIN32_SHARE_PROCESS = 0x00000020,
    }

    internal enum ServiceStartType : uint
    {
        SERVICE_AUTO_START = 0x00000002,
    }

    internal enum ServiceErrorControl : uint
    {
        SERVICE_ERROR_NORMAL = 0x00000001,
    }
}
